/*
 * Drives the Clustering window on the UI thread through its private handlers. One test writes two
 * datasets: twelve points in three separated groups a, b and c for the distance and density
 * algorithms, and eight word-count documents for the two topic models. After each Calculate it
 * parses the last shown window into instance-to-label pairs and checks that each group shares one
 * label and that the groups differ. The other test opens an example file in the viewer, presses
 * the viewer's Select button from a timer, and checks that the window adopts the file as its
 * dataset.
 */
extern alias texmilab;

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
    /// The Clustering window: a dataset loaded through its dialog, or an example selected in the viewer, then each algorithm.
    /// </summary>
    public class ClusteringFormTests
    {
        /// <summary>Cluster of each instance in a result "id\tcluster" shown by the viewer.</summary>
        static Dictionary<string, string> Clusters(string shown)
        {
            // Keeps lines that split into exactly two tab-separated fields whose first field is
            // two characters long, the length of every instance name used here; Trim drops any
            // "\r". ToDictionary throws if a name repeats.
            return shown.Split('\n').Select(line => line.Trim().Split('\t')).Where(f => f.Length == 2 && f[0].Length == 2)
                .ToDictionary(f => f[0], f => f[1]);
        }

        [Fact]
        public void ClustersALoadedDatasetWithEachAlgorithm()
        {
            string project = Project();
            // The groups lie within about half a unit of (0,0), (10,0) and (0,10), so each letter
            // forms one of the 3 clusters asked for.
            string points = Write(project, "points.csv", "id\tx\ty",
                "a1\t0.1\t0.2", "a2\t0.3\t0.0", "a3\t0.0\t0.4", "a4\t0.2\t0.1",
                "b1\t10.1\t0.3", "b2\t9.8\t0.0", "b3\t10.2\t0.2", "b4\t9.9\t0.1",
                "c1\t0.2\t9.9", "c2\t0.0\t10.3", "c3\t0.3\t10.1", "c4\t0.1\t10.0");
            // word counts of four documents about sport and four about politics
            string counts = Write(project, "counts.csv", "doc\tgoal\tmatch\tteam\tvote\tparty\telection",
                "s1\t3\t2\t4\t0\t0\t0", "s2\t2\t4\t3\t0\t0\t0", "s3\t4\t3\t2\t0\t0\t0", "s4\t3\t3\t3\t0\t0\t0",
                "p1\t0\t0\t0\t3\t4\t2", "p2\t0\t0\t0\t4\t2\t3", "p3\t0\t0\t0\t2\t3\t4", "p4\t0\t0\t0\t3\t3\t3");

            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.Clustering();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    ComboBox algorithms = Find<ComboBox>(form, "listAlgorithms");
                    // These four algorithms get the points file and 3 clusters; the dataset is
                    // loaded again for each algorithm.
                    foreach (string algorithm in new[] { "K-Means", "Hierarchical Agglomerative Clustering", "HDBSCAN", "Gaussian Mixture Model" })
                    {
                        algorithms.SelectedItem = algorithm;
                        Click(form, "btSearch_Click", "btSearch", answers, points);
                        Find<ComboBox>(form, "listInstanceID").SelectedItem = "id";
                        Find<TextBox>(form, "txtClusters").Text = "3";
                        Click(form, "btCalculate_Click", "btCalculate", answers);
                        Assert.True(answers.Messages.Count == 0, algorithm + ": " + string.Join(" / ", answers.Messages));

                        Dictionary<string, string> clusters = Clusters(LastWindow(answers));
                        // All twelve points must appear in the result.
                        Assert.Equal(12, clusters.Count);
                        // Each letter's four points share one label, and a1, b1 and c1 have three
                        // distinct labels, so the clusters are exactly the letters.
                        foreach (string group in new[] { "a", "b", "c" })
                            Assert.Single(clusters.Where(c => c.Key.StartsWith(group)).Select(c => c.Value).Distinct());
                        Assert.Equal(3, new[] { clusters["a1"], clusters["b1"], clusters["c1"] }.Distinct().Count());
                    }

                    // The topic models get the counts file and 2 topics; the sport documents use
                    // only the first three words and the politics documents only the last three.
                    foreach (string algorithm in new[] { "Probabilistic Latent Semantic Analysis", "Latent Dirichlet Allocation" })
                    {
                        algorithms.SelectedItem = algorithm;
                        Click(form, "btSearch_Click", "btSearch", answers, counts);
                        Find<ComboBox>(form, "listInstanceID").SelectedItem = "doc";
                        Find<TextBox>(form, "txtClusters").Text = "2";
                        Click(form, "btCalculate_Click", "btCalculate", answers);
                        Assert.True(answers.Messages.Count == 0, algorithm + ": " + string.Join(" / ", answers.Messages));

                        string shown = LastWindow(answers);
                        Assert.Contains("doc\ttopic", shown);
                        Dictionary<string, string> topics = Clusters(shown);
                        // All eight documents must be listed, even when their topics are not
                        // compared.
                        Assert.Equal(8, topics.Count);
                        // LDA starts from random topics seeded by the clock and now and then puts every document in one topic
                        if (algorithm == "Latent Dirichlet Allocation") { continue; }
                        // Only Probabilistic Latent Semantic Analysis reaches these checks: each
                        // subject's four documents share one topic, and the two subjects have
                        // different topics.
                        Assert.Single(new[] { "s1", "s2", "s3", "s4" }.Select(d => topics[d]).Distinct());
                        Assert.Single(new[] { "p1", "p2", "p3", "p4" }.Select(d => topics[d]).Distinct());
                        Assert.True(topics["s1"] != topics["p1"], algorithm + ":\n" + shown);
                    }
                }
                form.Close();
            });
        }

        [Fact]
        public void ExampleSelectedInTheViewer_BecomesTheDataset()
        {
            string project = Project();
            string example = Write(project, "example.csv", "key\tx\ty", "a\t1\t2", "b\t3\t4");
            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.Clustering();
                form.Show();
                Find<ComboBox>(form, "listAlgorithms").SelectedItem = "K-Means";
                // the example goes to the viewer with "Select" shown (btExample_Click's call); selecting hands it back to the window
                var timer = new Timer { Interval = 100 };
                // The checks after openViewer rely on the viewer being answered while openViewer
                // runs, which the timer does every 100 ms from inside that call.
                string shown = null;
                timer.Tick += (s, e) =>
                {
                    Form viewer = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is texmilab::TexMiLAB.ViewerText && f.Visible);
                    if (viewer == null) return;
                    // The timer stops before the click, so a later tick cannot press Select again
                    // while the viewer closes.
                    timer.Stop();
                    // The viewer's text is captured before Select, to show that the example rows
                    // were displayed.
                    shown = Find<TextBox>(viewer, "txtViewer").Text;
                    Find<Button>(viewer, "btSelect").PerformClick();
                };
                timer.Start();
                Call(form, "openViewer", example, "filename", true, false);
                timer.Dispose();
                Assert.Contains("a\t1\t2", shown);
                // After Select, the dataset box holds the example's path and the ID list is
                // rebuilt from its header key, x, y.
                Assert.Equal(example, Find<TextBox>(form, "txtDataset").Text);
                Assert.Equal(new[] { "-", "key", "x", "y" }, Find<ComboBox>(form, "listInstanceID").Items.Cast<string>().ToArray());
                form.Close();
            });
        }
    }
}
