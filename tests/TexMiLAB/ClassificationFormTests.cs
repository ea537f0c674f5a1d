/*
 * Drives the Classification window on the UI thread by invoking its private handlers, then checks
 * the text of the last window collected by ModalAnswers. The first test writes two small datasets:
 * a 0/1 word-presence table, and the same table with 1 written as 0.5 and 0 as 0.0. It loads each
 * training and test file through the two search buttons, picks the ID and class columns, and
 * expects each listed algorithm to label instance 9 sport and 10 politics without a message. The
 * second builds a network model file before the window opens and gives it as the first dataset, so
 * the ID column comes from the test file. The third hands openViewer a text over a million
 * characters and expects it written to classification.csv instead of shown.
 */
extern alias texmilab;

using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::RENRENIA.neuralnet;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;
using static TexMiLAB.Tests.TexMiLAB.FormJobs;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// The Classification window: datasets loaded through its dialogs, then each classifier run by "Calculate".
    /// </summary>
    public class ClassificationFormTests
    {
        [Fact]
        public void ClassifiesTheTestDatasetWithEachAlgorithm()
        {
            string project = Project();
            // presence of sport and politics words; 9 is about sport, 10 about politics (the naive Bayes classifiers take numeric IDs)
            string[] training =
            {
                "ID\tball\tgoal\tteam\tvote\tlaw\tparty\tclass",
                "1\t1\t1\t1\t0\t0\t0\tsport", "2\t1\t0\t1\t0\t0\t1\tsport", "3\t1\t1\t0\t0\t0\t0\tsport", "4\t0\t1\t1\t1\t0\t0\tsport",
                "5\t0\t0\t0\t1\t1\t1\tpolitics", "6\t0\t0\t1\t1\t1\t0\tpolitics", "7\t1\t0\t0\t0\t1\t1\tpolitics", "8\t0\t0\t0\t1\t0\t1\tpolitics"
            };
            // The test rows have no class column; row 9 repeats training row 1's pattern (sport
            // words only) and row 10 repeats row 5's (politics words only).
            string[] test = { "ID\tball\tgoal\tteam\tvote\tlaw\tparty", "9\t1\t1\t1\t0\t0\t0", "10\t0\t0\t0\t1\t1\t1" };
            // the same as weights, for the classifiers of continuous values
            System.Func<string, string> weights = line => string.Join("\t", line.Split('\t').Select((v, i) => i > 0 && (v == "0" || v == "1") ? (v == "1" ? "0.5" : "0.0") : v));
            // The weights lambda skips column 0 and rewrites only exact 0/1 cells, so IDs, headers
            // and class names pass through: "2\t1\t0\t1\t0\t0\t1\tsport" becomes
            // "2\t0.5\t0.0\t0.5\t0.0\t0.0\t0.5\tsport". Each dataset pairs its two files with the
            // algorithms that take that kind of value.
            var datasets = new[]
            {
                new { Training = Write(project, "presence.csv", training), Test = Write(project, "presence_test.csv", test),
                      Algorithms = new[] { "Naïve Bayes [Bernoulli]", "Naïve Bayes [Multinomial]" } },
                new { Training = Write(project, "weights.csv", training.Select(weights).ToArray()), Test = Write(project, "weights_test.csv", test.Select(weights).ToArray()),
                      Algorithms = new[] { "Decision Tree [C4.5]", "K Nearest Neighbour", "Naïve Bayes [Gaussian]", "Naïve Bayes [Complement]", "Random Forest", "Support Vector Machines" } },
            };

            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.Classification();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    ComboBox algorithms = Find<ComboBox>(form, "listAlgorithms");
                    foreach (var dataset in datasets)
                    {
                        // An algorithm of the dataset's group is selected before its two files are
                        // loaded; the inner loop then switches algorithms without loading again.
                        algorithms.SelectedItem = dataset.Algorithms[0];
                        Click(form, "btSearch_Click", "btSearch1", answers, dataset.Training);
                        Click(form, "btSearch_Click", "btSearch2", answers, dataset.Test);
                        // After both loads, the ID list holds "-" followed by every training
                        // header, class included, in file order.
                        Assert.Equal(new[] { "-", "ID", "ball", "goal", "team", "vote", "law", "party", "class" },
                            Find<ComboBox>(form, "listInstanceID").Items.Cast<string>().ToArray());
                        Find<ComboBox>(form, "listInstanceID").SelectedItem = "ID";
                        Find<ComboBox>(form, "listClassAttribute").SelectedItem = "class";
                        // Counting differing cells, the three training rows closest to row 9 are 1
                        // (identical), 3 (one cell) and 2 or 4 (two cells), all sport.
                        Find<TextBox>(form, "txtKvalue").Text = "3";

                        foreach (string algorithm in dataset.Algorithms)
                        {
                            algorithms.SelectedItem = algorithm;
                            Click(form, "btCalculate_Click", "btCalculate", answers);
                            Assert.True(answers.Messages.Count == 0, algorithm + ": " + string.Join(" / ", answers.Messages));
                            // Contains rather than Equal lets the result window hold other text
                            // around this block; rows end in "\n".
                            Assert.Contains("ID\tclass\n9\tsport\n10\tpolitics\n", LastWindow(answers));
                        }
                    }
                }
                form.Close();
            });
        }

        [Fact]
        public void ConvolutionalNetwork_TakesTheInstanceIDsFromTheTestDataset()
        {
            string project = Project();
            // 2x2 images: class 0 bright on the left, class 1 bright on the right
            string[] rows = Enumerable.Range(0, 24).Select(i => "i" + i + (i % 2 == 0 ? "\t0.9\t0.1\t0.9\t0.1\t0" : "\t0.1\t0.9\t0.1\t0.9\t1")).ToArray();
            // Even i gives pixels 0.9, 0.1, 0.9, 0.1 with class 0, and odd i the mirror image with
            // class 1, so i0 is class 0 and i1 class 1.
            string images = Write(project, "images.csv", new[] { "ID\tp1\tp2\tp3\tp4\tClass" }.Concat(rows).ToArray());
            // The test file calls its identifier column "key" rather than "ID"; row a (0.8, 0.2,
            // 0.9, 0.0) is bright on the left and b (0.1, 1.0, 0.2, 0.8) on the right, matching
            // classes 0 and 1 expected below.
            string test = Write(project, "new.csv", "key\tp1\tp2\tp3\tp4", "a\t0.8\t0.2\t0.9\t0.0", "b\t0.1\t1.0\t0.2\t0.8");
            string model = Path.Combine(project, "CNN_model.bin");
            // The model is trained and written into the project folder before the window opens,
            // and the first search button is then given this model file instead of a training
            // table.
            CNN.CreateModel(images, "ID", "Class", new CNNsettings
            {
                inputLayer = new CNNsettings.InputLayer(2, 2, 1),
                conv2DLayer = new CNNsettings.Conv2DLayer(1, 1, 2),
                maxPool2DLayer = new CNNsettings.MaxPool2DLayer(1, 1),
                dropoutLayer = new CNNsettings.DropoutLayer(0.0),
                denseLayer = new CNNsettings.DenseLayer(4, "Relu"),
                softMaxLayer = new CNNsettings.SoftMaxLayer(2),
                hyperparameters = new CNNsettings.Hyperparameters(0.05, 60, 8, 0.9, "Adam")
            }, model);

            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.Classification();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    Find<ComboBox>(form, "listAlgorithms").SelectedItem = "Convolutional Neural Network";
                    Click(form, "btSearch_Click", "btSearch1", answers, model);
                    // With a model as first dataset, the ID list holds only "-"; its columns
                    // appear once the test file is loaded.
                    Assert.Equal(new[] { "-" }, Find<ComboBox>(form, "listInstanceID").Items.Cast<string>().ToArray());
                    Click(form, "btSearch_Click", "btSearch2", answers, test);
                    Assert.Equal(new[] { "-", "key", "p1", "p2", "p3", "p4" }, Find<ComboBox>(form, "listInstanceID").Items.Cast<string>().ToArray());
                    Find<ComboBox>(form, "listInstanceID").SelectedItem = "key";
                    Click(form, "btCalculate_Click", "btCalculate", answers);
                    Assert.True(answers.Messages.Count == 0, string.Join(" / ", answers.Messages));
                    Assert.Contains("key\tClass\na\t0\nb\t1\n", LastWindow(answers));
                }
                form.Close();
            });
        }

        [Fact]
        public void ResultLargerThanOneMegabyte_IsSavedToTheProjectFolderInsteadOfShown()
        {
            string project = Project();
            // The row numbers contribute 438,894 digits, and "\tsport\n" adds 630,000 characters,
            // so with the header the text is 1,068,903 characters long, above the limit checked
            // next.
            string result = "ID\tclass\n" + string.Concat(Enumerable.Range(1, 90000).Select(i => i + "\tsport\n"));
            Assert.True(result.Length > 1000000);
            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.Classification();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    // openViewer is invoked directly, skipping any calculation, with the oversized
                    // text as content.
                    Call(form, "openViewer", result, "content", false, true, null);
                    Assert.Empty(answers.Windows);
                    Assert.Contains("saved in the Project Folder", Assert.Single(answers.Messages));
                }
                form.Close();
            });
            // The file is read after OnUiThread returns; StartsWith lets it hold more after the
            // result text.
            Assert.StartsWith(result, File.ReadAllText(Path.Combine(project, "classification.csv")));
        }
    }
}
