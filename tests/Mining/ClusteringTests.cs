/*
 * Checks the clustering algorithms on three well-separated groups of 2-D points and on small sets
 * of word vectors. ReadBlobs writes the points as a tab-separated file, optionally with one extra
 * row, and reads it back through Files.ReadDataTable. ParseResult turns an algorithm's text output
 * into a map from instance to cluster label. AssertThreeGroups accepts any label numbering, as
 * long as each group forms one cluster and the three groups differ. Further tests cover HDBSCAN
 * noise and the refusal of bad input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using RENRENIA.data;
using RENRENIA.mining.clustering;
using Xunit;

namespace TexMiLAB.Tests.Mining
{
    public class ClusteringTests
    {
        // Three groups of four instances around (0,0), (10,0) and (0,10), written as the Clustering form reads them
        private static DataTable ReadBlobs(string extraRow = null)
        {
            string[] rows =
            {
                "id\tx\ty",
                "a1\t0.1\t0.2", "a2\t0.3\t0.0", "a3\t0.0\t0.4", "a4\t0.2\t0.1",
                "b1\t10.1\t0.3", "b2\t9.8\t0.0", "b3\t10.2\t0.2", "b4\t9.9\t0.1",
                "c1\t0.2\t9.9", "c2\t0.0\t10.3", "c3\t0.3\t10.1", "c4\t0.1\t10.0"
            };
            string file = Path.Combine(TestFolder.Create(), "blobs.csv");
            File.WriteAllLines(file, extraRow == null ? rows : rows.Concat(new[] { extraRow }).ToArray());
            Files.ReadDataTable(file, out DataTable dataset);
            return dataset;
        }

        private static Dictionary<string, string> ParseResult(string result)
        {
            // Splitting on both '\n' and '\r' with empty entries removed handles either newline
            // style. The header line is skipped, and reading stops at the first line starting with
            // "---", so nothing after such a line is parsed as an assignment.
            return result.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).Skip(1)
                .TakeWhile(line => !line.StartsWith("---"))
                .Select(line => line.Split('\t')).ToDictionary(f => f[0], f => f[1]);
        }

        private static void AssertThreeGroups(Dictionary<string, string> clusters)
        {
            foreach (string group in new[] { "a", "b", "c" })
                Assert.Single(clusters.Where(c => c.Key.StartsWith(group)).Select(c => c.Value).Distinct());
            // Comparing one member per group then shows the three clusters differ, whatever labels
            // the algorithm chose.
            Assert.Equal(3, new[] { clusters["a1"], clusters["b1"], clusters["c1"] }.Distinct().Count());
        }

        [Fact]
        public void ClustersDatasetWithKmeansHacHdbscanAndGmm()
        {
            DataTable dataset = ReadBlobs();

            Kmeans.Apply(dataset, "id", 3, false, out string kmeans);
            // HAC is called without a cluster count, yet it must still produce the three groups.
            HAC.Apply(dataset, "id", false, out string hac);
            HDBSCAN.Apply(dataset, "id", 3, false, out string hdbscan);
            GMM.Apply(dataset, "id", 3, false, out string gmm);

            Assert.StartsWith("id\tcluster", kmeans);
            AssertThreeGroups(ParseResult(kmeans));
            AssertThreeGroups(ParseResult(hac));
            AssertThreeGroups(ParseResult(hdbscan));
            AssertThreeGroups(ParseResult(gmm));
        }

        [Fact]
        public void ClustersWordVectorsWithKmeansAndHac()
        {
            string[] words = { "cat", "dog", "horse", "car", "bus", "train" };
            double[][] vectors =
            {
                new[] { 0.9, 0.1, 0.0 }, new[] { 0.8, 0.2, 0.1 }, new[] { 0.85, 0.15, 0.05 },
                new[] { 0.1, 0.9, 0.8 }, new[] { 0.0, 0.8, 0.9 }, new[] { 0.1, 0.85, 0.85 }
            };

            // The word overloads take the vectors and words as parallel arrays, and their output
            // labels the first column "word".
            Kmeans.Apply(vectors, words, false, out string kmeans);
            HAC.Apply(vectors, words, false, out string hac);

            foreach (string result in new[] { kmeans, hac })
            {
                Assert.StartsWith("word\tcluster", result);
                Dictionary<string, string> clusters = ParseResult(result);
                // cat, dog and horse weigh on the first dimension, while car, bus and train weigh
                // on the other two. That gives two expected clusters, checked pairwise.
                Assert.Equal(clusters["cat"], clusters["dog"]);
                Assert.Equal(clusters["cat"], clusters["horse"]);
                Assert.Equal(clusters["car"], clusters["train"]);
                Assert.NotEqual(clusters["cat"], clusters["bus"]);
            }
        }

        [Fact]
        public void HdbscanLeavesAFarInstanceAsNoise()
        {
            // The extra row z1 at (50, 50) is far from every group.
            DataTable dataset = ReadBlobs("z1\t50.0\t50.0");

            HDBSCAN.Apply(dataset, "id", 3, true, out string result);

            Dictionary<string, string> clusters = ParseResult(result);
            // z1 must get the label -1, and the other twelve points must still form the three
            // groups.
            Assert.Equal("-1", clusters["z1"]);
            AssertThreeGroups(clusters.Where(c => c.Key != "z1").ToDictionary(c => c.Key, c => c.Value));
            // With the flag set to true, the output must mention stability.
            Assert.Contains("stability", result);
        }

        [Fact]
        public void RejectsNonNumericFieldsAndTooManyClusters()
        {
            DataTable dataset = ReadBlobs();
            dataset.Columns.Add("label");
            foreach (DataRow row in dataset.Rows) row["label"] = "text";

            // The added text column makes GMM throw, and k-means throws when asked for 13 clusters
            // from 12 instances.
            Assert.Throws<ArgumentException>(() => GMM.Apply(dataset, "id", 3, false, out string result));
            Assert.Throws<ArgumentException>(() => Kmeans.Apply(ReadBlobs(), "id", 13, false, out string result));
        }
    }
}
