using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RENRENIA.mining.clustering
{
    /// <summary>
    /// Hierarchical agglomerative clustering (average linkage, Euclidean distance). The dendrogram is cut at the number
    /// of clusters (2 to 10) with the best silhouette.
    /// </summary>
    public class HAC
    {
        private const int maxClusters = 10;

        /// <summary>
        /// Clusters the instances of a dataset.
        /// </summary>
        /// <param name="dataset">The dataset: an ID field and numeric fields</param>
        /// <param name="idName">The name of the ID field</param>
        /// <param name="details">If true, the merges of the dendrogram and the silhouette of each cut are added</param>
        /// <param name="result">"ID\tcluster" lines (clusters numbered from 0)</param>
        public static void Apply(DataTable dataset, string idName, bool details, out string result)
        {
            ClusteringData.Read(dataset, idName, out string[] ids, out string[] features, out double[][] data);
            result = apply(data, ids, idName, details);
        }

        /// <summary>
        /// Clusters the vectors of some words.
        /// </summary>
        /// <param name="data">The word vectors</param>
        /// <param name="words">The words (one per vector)</param>
        /// <param name="details">If true, the merges of the dendrogram and the silhouette of each cut are added</param>
        /// <param name="result">"word\tcluster" lines (clusters numbered from 0)</param>
        public static void Apply(double[][] data, string[] words, bool details, out string result)
        {
            result = apply(data, words, "word", details);
        }

        private static string apply(double[][] data, string[] ids, string idName, bool details)
        {
            int n = data.Length;
            // With three items the cut loop still has k = 2 to try, so a best partition is always
            // found.
            if (n < 3) throw new ArgumentException("At least three items are needed to find the clusters.");

            double[,] distances = ClusteringData.GetDistances(data);
            List<int[]> merges = buildDendrogram(distances, out List<double> heights);

            CultureInfo ci = new CultureInfo("en-US");
            StringBuilder cuts = new StringBuilder();
            cuts.AppendLine("clusters\tsilhouette");
            int[] best = null;
            double bestSilhouette = double.MinValue;
            // k stops at n - 1, the cut after a single merge.
            for (int k = 2; k <= Math.Min(maxClusters, n - 1); k++)
            {
                int[] labels = cut(n, merges, k);
                double silhouette = ClusteringData.GetSilhouette(distances, labels);
                cuts.AppendLine(k + "\t" + silhouette.ToString("0.00000", ci));
                // Strict comparison: on equal silhouettes the smaller number of clusters is kept.
                if (silhouette > bestSilhouette)
                {
                    bestSilhouette = silhouette;
                    best = labels;
                }
            }

            StringBuilder result = ClusteringData.GetResult(idName, ids, best, null, null);
            if (details)
            {
                result.AppendLine(ClusteringData.Separator);
                result.AppendLine(ClusteringData.GetSizes(best));
                result.AppendLine("merge\titem1\titem2\tdistance");
                for (int m = 0; m < merges.Count; m++)
                    result.AppendLine((m + 1) + "\t" + describe(merges[m][0], ids) + "\t" + describe(merges[m][1], ids) + "\t" + heights[m].ToString("0.00000", ci));
                result.AppendLine();
                result.Append(cuts);
            }
            return result.ToString();
        }

        // Items are 0..n-1; the cluster made by merge m is n + m
        private static string describe(int node, string[] ids)
        {
            // E.g. with 5 items node 6 prints as "merge2", its row number in the merge table.
            return node < ids.Length ? ids[node] : "merge" + (node - ids.Length + 1);
        }

        // Average linkage: merge the two closest clusters, the distance to the new cluster is the size-weighted mean
        private static List<int[]> buildDendrogram(double[,] distances, out List<double> heights)
        {
            int n = distances.GetLength(0);
            // A copy, because the rows of merged clusters are overwritten and the original
            // distances are still needed for the silhouette.
            double[,] d = (double[,])distances.Clone();
            int[] size = Enumerable.Repeat(1, n).ToArray();
            int[] node = Enumerable.Range(0, n).ToArray();
            bool[] active = Enumerable.Repeat(true, n).ToArray();
            List<int[]> merges = new List<int[]>();
            heights = new List<double>();

            for (int step = 0; step < n - 1; step++)
            {
                // After s steps n - s rows are active, at least two at every step.
                int a = -1, b = -1;
                double min = double.MaxValue;
                for (int i = 0; i < n; i++)
                {
                    if (!active[i]) continue;
                    for (int j = i + 1; j < n; j++)
                        if (active[j] && d[i, j] < min)
                        {
                            min = d[i, j];
                            a = i;
                            b = j;
                        }
                }

                merges.Add(new[] { node[a], node[b] });
                heights.Add(min);
                for (int k = 0; k < n; k++)
                {
                    if (!active[k] || k == a || k == b) continue;
                    // Average-linkage update, e.g. sizes 2 and 1 at distances 3 and 6 give (3·2 +
                    // 6·1) / 3 = 4.
                    double value = (d[a, k] * size[a] + d[b, k] * size[b]) / (size[a] + size[b]);
                    d[a, k] = value;
                    d[k, a] = value;
                }
                // Row a now stands for the merged cluster under id n + step, the id describe and
                // cut expect; row b is dropped.
                size[a] += size[b];
                node[a] = n + step;
                active[b] = false;
            }
            return merges;
        }

        // The partition into k clusters: the first n - k merges
        private static int[] cut(int n, List<int[]> merges, int k)
        {
            // Node ids: n items plus n - 1 merges.
            int[] parent = Enumerable.Range(0, 2 * n - 1).ToArray();
            // The first n - k merges, in creation order, leave exactly k trees, e.g. n = 5 and k =
            // 2 apply 3 merges.
            for (int m = 0; m < n - k; m++)
            {
                parent[merges[m][0]] = n + m;
                parent[merges[m][1]] = n + m;
            }
            int[] labels = new int[n];
            for (int i = 0; i < n; i++)
            {
                int root = i;
                while (parent[root] != root) root = parent[root];
                // The root id labels the item; Renumber ranks the roots, so unmerged items, with
                // lower ids, come before merged clusters.
                labels[i] = root;
            }
            return ClusteringData.Renumber(labels);
        }
    }
}
