// Stand-in for Accord.NET (not served): Accord.MachineLearning.Clustering.TSNE, t-distributed stochastic neighbour
// embedding (van der Maaten & Hinton 2008). The gradient is computed exactly (what Barnes-Hut approximates with Theta);
// random starts come from Accord.Math.Random.Generator, so a Seed makes runs repeatable.
using System;
using Accord.Math.Random;

namespace Accord.MachineLearning.Clustering
{
    public class TSNE
    {
        public int NumberOfOutputs { get; set; } = 2;
        public double Perplexity { get; set; } = 50;
        /// <summary>
        /// Stored but read nowhere, so no value of Theta changes the result. In Accord, a Theta
        /// above zero selects the Barnes-Hut approximation of the gradient and of the input
        /// affinities.
        /// </summary>
        public double Theta { get; set; } = 0.5;

        private const int iterations = 1000;
        private const int exaggerationStop = 250;

        public double[][] Transform(double[][] x)
        {
            int n = x.Length;
            int dims = NumberOfOutputs;
            if (n - 1 < 3 * Perplexity)
                throw new ArgumentException("Perplexity too large for the number of data points.");

            double[,] p = jointProbabilities(x, Perplexity);

            // Random start close to the origin
            System.Random random = Generator.Random;
            double[][] y = new double[n][];
            double[][] update = new double[n][];
            double[][] gains = new double[n][];
            for (int i = 0; i < n; i++)
            {
                y[i] = new double[dims];
                update[i] = new double[dims];
                gains[i] = new double[dims];
                for (int d = 0; d < dims; d++)
                {
                    double u1 = 1.0 - random.NextDouble(), u2 = random.NextDouble();
                    y[i][d] = 1e-4 * System.Math.Sqrt(-2 * System.Math.Log(u1)) * System.Math.Cos(2 * System.Math.PI * u2);
                    gains[i][d] = 1;
                }
            }

            // learning rate n / (4 * early exaggeration): larger steps make the exaggerated attraction overshoot and diverge
            double eta = n / (4.0 * 12);
            double[,] num = new double[n, n];
            double[][] gradient = new double[n][];
            for (int i = 0; i < n; i++) gradient[i] = new double[dims];

            for (int iter = 0; iter < iterations; iter++)
            {
                double exaggeration = iter < exaggerationStop ? 12 : 1;
                double momentum = iter < exaggerationStop ? 0.5 : 0.8;

                // Student-t affinities in the embedding
                double sumQ = 0;
                for (int i = 0; i < n; i++)
                {
                    num[i, i] = 0;
                    for (int j = i + 1; j < n; j++)
                    {
                        double dist = 0;
                        for (int d = 0; d < dims; d++)
                        {
                            double diff = y[i][d] - y[j][d];
                            dist += diff * diff;
                        }
                        double q = 1 / (1 + dist);
                        num[i, j] = q;
                        num[j, i] = q;
                        sumQ += 2 * q;
                    }
                }

                // Gradient: 4 * sum_j (p_ij - q_ij) * num_ij * (y_i - y_j)
                for (int i = 0; i < n; i++)
                {
                    Array.Clear(gradient[i], 0, dims);
                    for (int j = 0; j < n; j++)
                    {
                        if (i == j) continue;
                        double mult = (exaggeration * p[i, j] - num[i, j] / sumQ) * num[i, j];
                        for (int d = 0; d < dims; d++) gradient[i][d] += 4 * mult * (y[i][d] - y[j][d]);
                    }
                }

                // Gains, momentum and step; then keep the embedding centred
                double[] mean = new double[dims];
                for (int i = 0; i < n; i++)
                {
                    for (int d = 0; d < dims; d++)
                    {
                        bool sameSign = System.Math.Sign(gradient[i][d]) == System.Math.Sign(update[i][d]);
                        gains[i][d] = sameSign ? gains[i][d] * 0.8 : gains[i][d] + 0.2;
                        if (gains[i][d] < 0.01) gains[i][d] = 0.01;
                        update[i][d] = momentum * update[i][d] - eta * gains[i][d] * gradient[i][d];
                        y[i][d] += update[i][d];
                        mean[d] += y[i][d] / n;
                    }
                }
                for (int i = 0; i < n; i++)
                    for (int d = 0; d < dims; d++) y[i][d] -= mean[d];
            }

            return y;
        }

        // Symmetric input affinities: a Gaussian around each point whose width gives the wanted perplexity
        private static double[,] jointProbabilities(double[][] x, double perplexity)
        {
            int n = x.Length;
            // Distances and affinities cover every pair of points, so time and memory grow with n
            // squared. Accord's Barnes-Hut path computes affinities only over about 3 × perplexity
            // nearest neighbours of each point.
            double[,] dist = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = i + 1; j < n; j++)
                {
                    double sum = 0;
                    for (int d = 0; d < x[i].Length; d++)
                    {
                        double diff = x[i][d] - x[j][d];
                        sum += diff * diff;
                    }
                    dist[i, j] = sum;
                    dist[j, i] = sum;
                }

            double[,] p = new double[n, n];
            double target = System.Math.Log(perplexity);
            double[] row = new double[n];
            for (int i = 0; i < n; i++)
            {
                double beta = 1, betaMin = double.NegativeInfinity, betaMax = double.PositiveInfinity;
                for (int attempt = 0; attempt < 200; attempt++)
                {
                    double sumP = 0;
                    for (int j = 0; j < n; j++)
                    {
                        row[j] = j == i ? 0 : System.Math.Exp(-beta * dist[i, j]);
                        sumP += row[j];
                    }
                    if (sumP == 0) sumP = double.Epsilon;
                    double h = 0;
                    for (int j = 0; j < n; j++) h += beta * dist[i, j] * row[j];
                    h = h / sumP + System.Math.Log(sumP);

                    double diff = h - target;
                    if (System.Math.Abs(diff) < 1e-5) break;
                    if (diff > 0)
                    {
                        betaMin = beta;
                        beta = double.IsPositiveInfinity(betaMax) ? beta * 2 : (beta + betaMax) / 2;
                    }
                    else
                    {
                        betaMax = beta;
                        beta = double.IsNegativeInfinity(betaMin) ? beta / 2 : (beta + betaMin) / 2;
                    }
                }
                double total = 0;
                for (int j = 0; j < n; j++) total += row[j];
                for (int j = 0; j < n; j++) p[i, j] = total > 0 ? row[j] / total : 0;
            }

            double[,] joint = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    joint[i, j] = System.Math.Max((p[i, j] + p[j, i]) / (2.0 * n), 1e-12);
            return joint;
        }
    }
}
