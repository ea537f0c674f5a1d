/*
 * Turns a DataTable into IDs, feature names and a row-per-instance matrix of doubles, then offers
 * the shared steps that work on that matrix and on a label per instance: a symmetric Euclidean
 * distance matrix, the mean silhouette of a labelling, and tab-separated text for the labels and
 * the cluster sizes. Read comes first. Its data[i] rows feed GetDistances or a clustering run, and
 * the resulting labels are indexed like ids when passed to GetSilhouette, GetResult and GetSizes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using RENRENIA.data;

namespace RENRENIA.mining.clustering
{
    /// <summary>
    /// Shared steps of the clustering algorithms: reading the dataset, distances, the silhouette and the result table.
    /// </summary>
    internal static class ClusteringData
    {
        /// <summary>
        /// Reads a dataset with an ID field and numeric fields (en-US numbers).
        /// </summary>
        internal static void Read(DataTable dataset, string idName, out string[] ids, out string[] features, out double[][] data)
        {
            // The en-US culture fixes '.' as the decimal point, so "1.5" reads as 1.5 whatever the
            // machine's culture; a cell that still fails to parse makes double.Parse throw a
            // FormatException.
            CultureInfo ci = new CultureInfo("en-US");
            Datatable.GetFieldNames(dataset, out string[] fields);
            if (Array.IndexOf(fields, idName) < 0) throw new ArgumentException("The ID field '" + idName + "' is not in the dataset.");

            // Every field except the ID becomes a feature, in table order, and column j of data
            // follows this order.
            features = fields.Where(f => f != idName).ToArray();
            foreach (string feature in features)
            {
                Datatable.GetFieldValues(dataset, feature, out string[] values);
                DataMisc.GetVariableType(values.ToList(), out string type);
                // The whole column is checked before any row is parsed, so a categorical field is
                // rejected before the matrix is built.
                if (type == "categorical") throw new ArgumentException("Only numeric values are allowed in the dataset (except for the ID).");
            }

            Datatable.GetFieldValues(dataset, idName, out ids);
            data = new double[dataset.Rows.Count][];
            for (int i = 0; i < dataset.Rows.Count; i++)
            {
                data[i] = new double[features.Length];
                for (int j = 0; j < features.Length; j++)
                    data[i][j] = double.Parse(dataset.Rows[i][features[j]].ToString(), ci);
            }
        }

        /// <summary>
        /// Each pair is computed once and mirrored, and the diagonal keeps its default 0. Memory
        /// grows as n squared: 10,000 items need 10^8 doubles, about 800 MB.
        /// </summary>
        internal static double[,] GetDistances(double[][] data)
        {
            int n = data.Length;
            double[,] distances = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = i + 1; j < n; j++)
                {
                    RENRENIA.data.neural.ExploreMatrix.GetEuclideanDistance(data[i], data[j], out double d);
                    distances[i, j] = d;
                    distances[j, i] = d;
                }
            return distances;
        }

        /// <summary>
        /// Mean silhouette of a partition: (b - a) / max(a, b) per item, 0 for items alone in their cluster.
        /// </summary>
        internal static double GetSilhouette(double[,] distances, int[] labels)
        {
            int n = labels.Length;
            int[] clusters = labels.Distinct().ToArray();
            // With fewer than two labels there is no other cluster to compare with, so the score
            // is 0.
            if (clusters.Length < 2) return 0;

            double total = 0;
            for (int i = 0; i < n; i++)
            {
                // The sums and counts are rebuilt for every item, so the whole loop costs n
                // squared distance reads.
                Dictionary<int, double> sums = new Dictionary<int, double>();
                Dictionary<int, int> counts = new Dictionary<int, int>();
                foreach (int c in clusters)
                {
                    sums[c] = 0;
                    counts[c] = 0;
                }
                for (int j = 0; j < n; j++)
                {
                    if (i == j) continue;
                    sums[labels[j]] += distances[i, j];
                    counts[labels[j]]++;
                }
                // An item alone in its cluster adds nothing but still counts in the divisor n
                // below.
                if (counts[labels[i]] == 0) continue;
                double a = sums[labels[i]] / counts[labels[i]];
                // b is the smallest mean distance to any other cluster. With a = 1 and b = 3 the
                // item scores (3 - 1) / 3 = 0.667.
                double b = clusters.Where(c => c != labels[i] && counts[c] > 0).Min(c => sums[c] / counts[c]);
                double max = Math.Max(a, b);
                // max is 0 only when both means are 0, which would make the division 0 / 0.
                total += max == 0 ? 0 : (b - a) / max;
            }
            return total / n;
        }

        /// <summary>
        /// The result table: a header with the ID name and "cluster", then one line per item.
        /// </summary>
        internal static StringBuilder GetResult(string idName, string[] ids, int[] labels, string extraName, double[] extra)
        {
            CultureInfo ci = new CultureInfo("en-US");
            StringBuilder result = new StringBuilder();
            // The third column, named extraName, appears only when extra is not null.
            result.AppendLine(idName + "\tcluster" + (extra == null ? "" : "\t" + extraName));
            for (int i = 0; i < ids.Length; i++)
            {
                // labels and extra are read at the position of each ID, so both must be at least
                // as long as ids; extra is written with three decimals, e.g. 0.98765 as 0.988.
                result.AppendLine(ids[i] + "\t" + labels[i] + (extra == null ? "" : "\t" + extra[i].ToString("0.000", ci)));
            }
            return result;
        }

        /// <summary>
        /// Numbers the clusters 0..k-1 (in the order of the original numbers).
        /// </summary>
        internal static int[] Renumber(int[] labels)
        {
            Dictionary<int, int> map = Clustering.reNumberClusters(labels);
            return labels.Select(l => map[l]).ToArray();
        }

        internal static string GetSizes(int[] labels)
        {
            StringBuilder sizes = new StringBuilder();
            sizes.AppendLine("cluster\tsize");
            // One line per distinct label, in ascending label order.
            foreach (var group in labels.GroupBy(l => l).OrderBy(g => g.Key))
                sizes.AppendLine(group.Key + "\t" + group.Count());
            return sizes.ToString();
        }

        internal const string Separator = "----------------------------------------";
    }
}
