/*
 * Gaussian mixture clustering with diagonal covariances. A K-means run gives the starting
 * partition, and each instance is given all of its weight in its K-means cluster. Then maximize
 * and expect alternate. Both write into the same arrays: responsibilities, weights, means and
 * variances. maximize must run first, since the parameter arrays are empty until it fills them.
 * The loop stops when the relative change of the log-likelihood falls to the tolerance or after
 * 500 rounds. Each instance then takes its most probable component, renumbered from 0, and details
 * add the sizes, the weights and means of the components in use, and the final log-likelihood.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RENRENIA.mining.clustering
{
    /// <summary>
    /// Gaussian mixture model clustering: components with diagonal covariances fitted by expectation-maximisation,
    /// started from a K-means partition; each instance goes to its most probable component.
    /// </summary>
    public class GMM
    {
        /// <summary>
        /// A cap on EM rounds, so a fit that never meets the tolerance still ends.
        /// </summary>
        private const int maxIterations = 500;
        /// <summary>
        /// Relative test: with a log-likelihood of -1000 the loop stops once it moves by at most
        /// 1e-5.
        /// </summary>
        private const double tolerance = 1e-8;
        /// <summary>
        /// Used twice in the variance floor of maximize: once scaled by the data's spread and once
        /// as an absolute term.
        /// </summary>
        private const double regularization = 1e-6;

        /// <summary>
        /// Clusters the instances of a dataset into the given number of components.
        /// </summary>
        /// <param name="dataset">The dataset: an ID field and numeric fields</param>
        /// <param name="idName">The name of the ID field</param>
        /// <param name="clusters">The number of components</param>
        /// <param name="details">If true, the probability of each instance's component, the weights and means, and the log-likelihood are added</param>
        /// <param name="result">"ID\tcluster" lines (clusters numbered from 0)</param>
        public static void Apply(DataTable dataset, string idName, int clusters, bool details, out string result)
        {
            ClusteringData.Read(dataset, idName, out string[] ids, out string[] features, out double[][] data);
            if (clusters < 1 || clusters > data.Length) throw new ArgumentException("The number of clusters should be between 1 and the number of instances.");

            int n = data.Length, dims = features.Length;

            // Start: one component per K-means cluster
            int[] start = Kmeans.Run(data, clusters, out double[][] centroids, out double sse);
            // The component count follows centroids.Length, and each start[i] must be a valid
            // index into it.
            int k = centroids.Length;
            double[][] responsibilities = new double[n][];
            for (int i = 0; i < n; i++)
            {
                responsibilities[i] = new double[k];
                // A one-hot start means the first M-step yields each K-means cluster's share, mean
                // and variance.
                responsibilities[i][start[i]] = 1;
            }

            double[] weights = new double[k];
            double[][] means = new double[k][];
            double[][] variances = new double[k][];
            // Starting at double.MinValue makes the first difference huge, so the first round
            // never counts as converged.
            double logLikelihood = double.MinValue;
            for (int iteration = 0; iteration < maxIterations; iteration++)
            {
                // M before E: the parameters come from the responsibilities, then the
                // responsibilities and the log-likelihood are recomputed from them.
                maximize(data, responsibilities, weights, means, variances);
                double current = expect(data, weights, means, variances, responsibilities);
                // If the log-likelihood is exactly 0, only an unchanged value counts as converged.
                bool converged = Math.Abs(current - logLikelihood) <= tolerance * Math.Abs(current);
                logLikelihood = current;
                if (converged) break;
            }

            // Array.IndexOf returns the first maximum, so ties go to the lowest component index.
            int[] raw = responsibilities.Select(r => Array.IndexOf(r, r.Max())).ToArray();
            int[] labels = ClusteringData.Renumber(raw);
            // The posterior of the chosen component, reported as "probability" when details are
            // on.
            double[] probabilities = responsibilities.Select(r => r.Max()).ToArray();

            StringBuilder text = ClusteringData.GetResult(idName, ids, labels, details ? "probability" : null, details ? probabilities : null);
            if (details)
            {
                CultureInfo ci = new CultureInfo("en-US");
                // Components that got at least one instance, ascending. Output row c shows the
                // c-th smallest of these component indices.
                int[] used = raw.Distinct().OrderBy(c => c).ToArray();
                text.AppendLine(ClusteringData.Separator);
                text.AppendLine(ClusteringData.GetSizes(labels));
                text.AppendLine("component\tweight\t" + string.Join("\t", features));
                for (int c = 0; c < used.Length; c++)
                    text.AppendLine(c + "\t" + weights[used[c]].ToString("0.00000", ci) + "\t" + string.Join("\t", means[used[c]].Select(v => v.ToString("0.00000", ci))));
                text.AppendLine();
                text.AppendLine("log-likelihood\t" + logLikelihood.ToString("0.00000", ci));
            }
            result = text.ToString();
        }

        // M-step: weights, means and (regularised) variances from the responsibilities
        private static void maximize(double[][] data, double[][] responsibilities, double[] weights, double[][] means, double[][] variances)
        {
            // data[0] exists because the check in Apply needs at least one instance.
            int n = data.Length, dims = data[0].Length, k = weights.Length;

            // a floor for the variances, relative to the spread of the data
            double spread = 0;
            for (int d = 0; d < dims; d++)
            {
                double mean = data.Average(x => x[d]);
                spread += data.Sum(x => (x[d] - mean) * (x[d] - mean)) / n;
            }
            // floor = 1e-6 * max(mean per-dimension variance, 1e-12) + 1e-6. With variances 4 and
            // 2 the spread is 6, the mean is 3 and the floor is 3e-6 + 1e-6 = 4e-6. This keeps
            // every variance above 0, so the logarithm and division in expect stay finite even for
            // a component sitting on one point.
            double floor = regularization * Math.Max(spread / dims, 1e-12) + regularization;

            for (int c = 0; c < k; c++)
            {
                double total = 0;
                // New arrays on every call, so sums start from zero each round.
                means[c] = new double[dims];
                variances[c] = new double[dims];
                for (int i = 0; i < n; i++)
                {
                    total += responsibilities[i][c];
                    for (int d = 0; d < dims; d++) means[c][d] += responsibilities[i][c] * data[i][d];
                }
                // The responsibilities of each instance sum to 1, so the weights also sum to 1.
                weights[c] = total / n;
                // A component with no responsibility gets weight 0 and mean 0; expect then gives
                // it no share.
                for (int d = 0; d < dims; d++) means[c][d] = total > 0 ? means[c][d] / total : 0;
                for (int i = 0; i < n; i++)
                    for (int d = 0; d < dims; d++)
                    {
                        double diff = data[i][d] - means[c][d];
                        variances[c][d] += responsibilities[i][c] * diff * diff;
                    }
                // Weighted variance around the new mean, plus the floor.
                for (int d = 0; d < dims; d++) variances[c][d] = (total > 0 ? variances[c][d] / total : 0) + floor;
            }
        }

        // E-step: posterior of each component for each instance; returns the log-likelihood
        private static double expect(double[][] data, double[] weights, double[][] means, double[][] variances, double[][] responsibilities)
        {
            int k = weights.Length, dims = data[0].Length;
            double logLikelihood = 0;
            for (int i = 0; i < data.Length; i++)
            {
                double[] logs = new double[k];
                for (int c = 0; c < k; c++)
                {
                    // Log of weight 0 would be minus infinity anyway; setting it directly skips
                    // the density and makes its responsibility exp(-inf) = 0.
                    if (weights[c] <= 0)
                    {
                        logs[c] = double.NegativeInfinity;
                        continue;
                    }
                    double sum = Math.Log(weights[c]);
                    for (int d = 0; d < dims; d++)
                    {
                        double diff = data[i][d] - means[c][d];
                        // Log density of a diagonal Gaussian: one independent normal term per
                        // dimension.
                        sum += -0.5 * (Math.Log(2 * Math.PI * variances[c][d]) + diff * diff / variances[c][d]);
                    }
                    logs[c] = sum;
                }
                // Log-sum-exp: shifting by the largest log keeps exp from underflowing. Logs -1000
                // and -1001 give total 1 + e^-1 ≈ 1.368 and logSum ≈ -999.687, where plain exp
                // would give log(0).
                double max = logs.Max();
                double total = logs.Sum(l => Math.Exp(l - max));
                double logSum = max + Math.Log(total);
                // Each row of responsibilities now sums to 1.
                for (int c = 0; c < k; c++) responsibilities[i][c] = Math.Exp(logs[c] - logSum);
                // The total is the sum over instances of the log mixture density.
                logLikelihood += logSum;
            }
            return logLikelihood;
        }
    }
}
