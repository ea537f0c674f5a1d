using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RENRENIA.mining.clustering
{
    /// <summary>
    /// K-means clustering (k-means++ seeding, Lloyd iterations, the best of several seeded starts).
    /// </summary>
    public class Kmeans
    {
        private const int starts = 10;
        private const int maxIterations = 300;
        private const int maxClustersForWords = 10;

        /// <summary>
        /// Clusters the instances of a dataset into the given number of clusters.
        /// </summary>
        /// <param name="dataset">The dataset: an ID field and numeric fields</param>
        /// <param name="idName">The name of the ID field</param>
        /// <param name="clusters">The number of clusters</param>
        /// <param name="details">If true, the distance of each instance to its centroid, the centroids, the SSE and the silhouette are added</param>
        /// <param name="result">"ID\tcluster" lines (clusters numbered from 0)</param>
        public static void Apply(DataTable dataset, string idName, int clusters, bool details, out string result)
        {
            ClusteringData.Read(dataset, idName, out string[] ids, out string[] features, out double[][] data);
            if (clusters < 1 || clusters > data.Length) throw new ArgumentException("The number of clusters should be between 1 and the number of instances.");

            int[] labels = Run(data, clusters, out double[][] centroids, out double sse);
            result = prepareResult(idName, ids, features, data, labels, centroids, sse, details);
        }

        /// <summary>
        /// Clusters the vectors of some words; the number of clusters (2 to 10) is the one with the best silhouette.
        /// </summary>
        /// <param name="data">The word vectors</param>
        /// <param name="words">The words (one per vector)</param>
        /// <param name="details">If true, the distance of each word to its centroid, the centroids, the SSE and the silhouette are added</param>
        /// <param name="result">"word\tcluster" lines (clusters numbered from 0)</param>
        public static void Apply(double[][] data, string[] words, bool details, out string result)
        {
            // k runs from 2 to n-1, so at least three items are needed for a single candidate.
            if (data.Length < 3) throw new ArgumentException("At least three items are needed to find the clusters.");
            double[,] distances = ClusteringData.GetDistances(data);

            int[] best = null;
            double[][] bestCentroids = null;
            double bestSse = 0, bestSilhouette = double.MinValue;
            // k stops at n-1 so that not every item can be in a cluster of its own.
            for (int k = 2; k <= Math.Min(maxClustersForWords, data.Length - 1); k++)
            {
                int[] labels = Run(data, k, out double[][] centroids, out double sse);
                double silhouette = ClusteringData.GetSilhouette(distances, labels);
                // The strict comparison means a tie in silhouette keeps the smaller k.
                if (silhouette > bestSilhouette)
                {
                    bestSilhouette = silhouette;
                    best = labels;
                    bestCentroids = centroids;
                    bestSse = sse;
                }
            }

            // Column names dimension1..dimensionD are built from the length of the first vector.
            string[] dimensions = Enumerable.Range(1, data[0].Length).Select(d => "dimension" + d).ToArray();
            result = prepareResult("word", words, dimensions, data, best, bestCentroids, bestSse, details);
        }

        /// <summary>
        /// K-means on the rows; returns the cluster of each row (0..k-1, empty clusters dropped).
        /// </summary>
        internal static int[] Run(double[][] data, int k, out double[][] centroids, out double sse)
        {
            // The fixed seed makes the same data and k always give the same labels and centroids.
            Random random = new Random(0);
            int[] bestLabels = null;
            centroids = null;
            sse = double.MaxValue;

            for (int start = 0; start < starts; start++)
            {
                double[][] current = seed(data, k, random);
                int[] labels = new int[data.Length];
                for (int iteration = 0; iteration < maxIterations; iteration++)
                {
                    // Labels start at 0, so a first pass that puts every row in cluster 0 reports
                    // no change. Forcing the first pass to count as a change keeps the loop going
                    // after the first update.
                    bool changed = assign(data, current, labels) || iteration == 0;
                    // The update runs before the break check, so the centres are the means of the
                    // labels that were last assigned.
                    current = update(data, labels, current);
                    if (!changed) break;
                }
                // Labels are assigned again against the final centres, so the SSE and the returned
                // labels match the centres that are returned. This matters when the loop stops at
                // maxIterations.
                assign(data, current, labels);

                double total = 0;
                for (int i = 0; i < data.Length; i++) total += squared(data[i], current[labels[i]]);
                // sse starts at double.MaxValue, so the first start is taken. The strict
                // comparison means a tie keeps the earlier start.
                if (total < sse)
                {
                    sse = total;
                    bestLabels = labels;
                    centroids = current;
                }
            }

            // Drop empty clusters and number the others from 0
            int[] used = bestLabels.Distinct().OrderBy(l => l).ToArray();
            // An out parameter cannot be used inside a lambda, so the centroids are copied to a
            // local first.
            double[][] chosen = centroids;
            // Centroids are listed in ascending order of their old label. The renumbered labels
            // must index into this array, so the result can have fewer than k clusters.
            centroids = used.Select(l => chosen[l]).ToArray();
            return ClusteringData.Renumber(bestLabels);
        }

        // k-means++: each new centre is drawn with probability proportional to the squared distance to the nearest chosen one
        private static double[][] seed(double[][] data, int k, Random random)
        {
            double[][] centres = new double[k][];
            centres[0] = (double[])data[random.Next(data.Length)].Clone();
            double[] nearest = data.Select(x => squared(x, centres[0])).ToArray();
            for (int c = 1; c < k; c++)
            {
                double total = nearest.Sum();
                // This uniform pick is kept when every row already coincides with a centre (total
                // is 0). It also stays if rounding leaves r slightly above 0 after the last row.
                // Next is always drawn before NextDouble, so the random sequence stays the same.
                int chosen = random.Next(data.Length);
                if (total > 0)
                {
                    double r = random.NextDouble() * total;
                    // Example: nearest is {1,3,0,4}, total is 8 and r is 5.5. After each row r
                    // becomes 4.5, 1.5, 1.5 and -2.5, so row 3 is chosen. Rows already chosen have
                    // weight 0.
                    for (int i = 0; i < data.Length; i++)
                    {
                        r -= nearest[i];
                        if (r <= 0)
                        {
                            chosen = i;
                            break;
                        }
                    }
                }
                centres[c] = (double[])data[chosen].Clone();
                // nearest keeps each row's squared distance to its closest centre chosen so far.
                for (int i = 0; i < data.Length; i++) nearest[i] = Math.Min(nearest[i], squared(data[i], centres[c]));
            }
            return centres;
        }

        private static bool assign(double[][] data, double[][] centres, int[] labels)
        {
            bool changed = false;
            for (int i = 0; i < data.Length; i++)
            {
                int best = 0;
                double min = double.MaxValue;
                for (int c = 0; c < centres.Length; c++)
                {
                    double d = squared(data[i], centres[c]);
                    // With the strict comparison, a row at equal distance from two centres goes to
                    // the lower index.
                    if (d < min)
                    {
                        min = d;
                        best = c;
                    }
                }
                if (labels[i] != best) changed = true;
                labels[i] = best;
            }
            return changed;
        }

        private static double[][] update(double[][] data, int[] labels, double[][] previous)
        {
            int k = previous.Length, dims = data[0].Length;
            double[][] centres = new double[k][];
            int[] counts = new int[k];
            for (int c = 0; c < k; c++) centres[c] = new double[dims];
            for (int i = 0; i < data.Length; i++)
            {
                // Labels must lie in 0..k-1, where k is the number of previous centres.
                counts[labels[i]]++;
                for (int d = 0; d < dims; d++) centres[labels[i]][d] += data[i][d];
            }
            for (int c = 0; c < k; c++)
            {
                // An empty cluster keeps its previous centre, which avoids a 0/0 division that
                // would give NaN.
                if (counts[c] == 0) centres[c] = previous[c];
                else for (int d = 0; d < dims; d++) centres[c][d] /= counts[c];
            }
            return centres;
        }

        /// <summary>
        /// This is the squared Euclidean distance with no square root. b must be at least as long
        /// as a.
        /// </summary>
        private static double squared(double[] a, double[] b)
        {
            double sum = 0;
            for (int i = 0; i < a.Length; i++)
            {
                double diff = a[i] - b[i];
                sum += diff * diff;
            }
            return sum;
        }

        private static string prepareResult(string idName, string[] ids, string[] features, double[][] data, int[] labels,
            double[][] centroids, double sse, bool details)
        {
            if (!details) return ClusteringData.GetResult(idName, ids, labels, null, null).ToString();

            // The en-US culture always prints '.' as the decimal separator, whatever the machine's
            // culture is.
            CultureInfo ci = new CultureInfo("en-US");
            double[] distances = data.Select((x, i) => Math.Sqrt(squared(x, centroids[labels[i]]))).ToArray();
            StringBuilder result = ClusteringData.GetResult(idName, ids, labels, "distance", distances);

            result.AppendLine(ClusteringData.Separator);
            result.AppendLine(ClusteringData.GetSizes(labels));
            result.AppendLine("centroid\t" + string.Join("\t", features));
            for (int c = 0; c < centroids.Length; c++)
                result.AppendLine(c + "\t" + string.Join("\t", centroids[c].Select(v => v.ToString("0.00000", ci))));
            result.AppendLine();
            result.AppendLine("SSE\t" + sse.ToString("0.00000", ci));
            result.AppendLine("silhouette\t" + ClusteringData.GetSilhouette(ClusteringData.GetDistances(data), labels).ToString("0.00000", ci));
            return result.ToString();
        }
    }
}
