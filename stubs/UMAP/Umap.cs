// Stand-in for the UMAP package (not served): UMAP.Umap, uniform manifold approximation and projection
// (McInnes, Healy & Melville 2018). Exact k nearest neighbours with the given distance, the fuzzy neighbour graph
// (rho/sigma per point, symmetrised by fuzzy union), a random start, then one epoch of stochastic gradient descent
// with negative sampling per Step().
using System;
using System.Collections.Generic;
using System.Linq;

namespace UMAP
{
    public delegate float DistanceCalculation(float[] x, float[] y);

    public delegate void ProgressReporter(float progress);

    public interface IProvideRandomValues
    {
        /// <summary>A value in [0, 1).</summary>
        float NextFloat();
    }

    public class Umap
    {
        private const float a = 1.577f, b = 0.895f;   // curve for min_dist 0.1, spread 1
        private const int negativeSampleRate = 5;

        private readonly DistanceCalculation distance;
        private readonly IProvideRandomValues random;
        private readonly int dimensions, numberOfNeighbors;
        private readonly int? customNumberOfEpochs;
        private readonly ProgressReporter progressReporter;

        private float[][] embedding;
        private List<Tuple<int, int, float>> edges;
        private float[] epochsPerSample, nextSample;
        private int epochs, epoch;

        public Umap(DistanceCalculation distance = null, IProvideRandomValues random = null, int dimensions = 2, int numberOfNeighbors = 15,
            int? customNumberOfEpochs = null, ProgressReporter progressReporter = null)
        {
            this.distance = distance ?? DistanceFunctions.Cosine;
            this.random = random ?? new DefaultRandom(42);
            this.dimensions = dimensions;
            this.numberOfNeighbors = numberOfNeighbors;
            this.customNumberOfEpochs = customNumberOfEpochs;
            this.progressReporter = progressReporter;
        }

        public static class DistanceFunctions
        {
            public static float Cosine(float[] x, float[] y)
            {
                double dot = 0, nx = 0, ny = 0;
                for (int i = 0; i < x.Length; i++)
                {
                    dot += x[i] * y[i];
                    nx += x[i] * x[i];
                    ny += y[i] * y[i];
                }
                return nx == 0 || ny == 0 ? 1 : (float)(1 - dot / Math.Sqrt(nx * ny));
            }

            /// <summary>1 - dot product (the cosine distance when both vectors have unit length).</summary>
            public static float CosineForNormalizedVectors(float[] x, float[] y)
            {
                double dot = 0;
                for (int i = 0; i < x.Length; i++) dot += x[i] * y[i];
                return (float)(1 - dot);
            }
        }

        /// <summary>Builds the neighbour graph and the starting layout; returns the number of epochs (Step calls) to run.</summary>
        public int InitializeFit(float[][] x)
        {
            int n = x.Length;
            int k = Math.Min(numberOfNeighbors, n - 1);
            if (k < 1) throw new ArgumentException("UMAP needs at least two items.");

            // k nearest neighbours (exact)
            int[][] neighbours = new int[n][];
            float[][] distances = new float[n][];
            for (int i = 0; i < n; i++)
            {
                // Every other item is scored and sorted here, so the neighbours are exact and the
                // cost grows with the square of n; the UMAP library finds neighbours approximately
                // with nearest-neighbour descent, so its neighbour lists, and the layouts built on
                // them, can differ from these.
                var nearest = Enumerable.Range(0, n).Where(j => j != i).Select(j => new { j, d = distance(x[i], x[j]) })
                    .OrderBy(p => p.d).Take(k).ToArray();
                neighbours[i] = nearest.Select(p => p.j).ToArray();
                distances[i] = nearest.Select(p => Math.Max(0, p.d)).ToArray();
            }

            // Fuzzy membership: exp(-(d - rho) / sigma), sigma such that the memberships add up to log2(k)
            Dictionary<long, float> weights = new Dictionary<long, float>();
            double target = Math.Log(k, 2);
            for (int i = 0; i < n; i++)
            {
                float rho = distances[i].Where(d => d > 0).DefaultIfEmpty(0).Min();
                double low = 0, high = double.PositiveInfinity, sigma = 1;
                for (int attempt = 0; attempt < 64; attempt++)
                {
                    double sum = distances[i].Sum(d => Math.Exp(-Math.Max(0, d - rho) / sigma));
                    if (Math.Abs(sum - target) < 1e-5) break;
                    if (sum > target)
                    {
                        high = sigma;
                        sigma = (low + high) / 2;
                    }
                    else
                    {
                        low = sigma;
                        sigma = double.IsPositiveInfinity(high) ? sigma * 2 : (low + high) / 2;
                    }
                }
                for (int m = 0; m < k; m++)
                {
                    float w = (float)Math.Exp(-Math.Max(0, distances[i][m] - rho) / sigma);
                    weights[(long)i * n + neighbours[i][m]] = w;
                }
            }

            // Fuzzy union: w_ij + w_ji - w_ij * w_ji
            edges = new List<Tuple<int, int, float>>();
            foreach (var pair in weights)
            {
                int i = (int)(pair.Key / n), j = (int)(pair.Key % n);
                weights.TryGetValue((long)j * n + i, out float back);
                if (back > 0 && j < i) continue;   // the pair was added from the other side
                edges.Add(Tuple.Create(i, j, pair.Value + back - pair.Value * back));
            }

            epochs = customNumberOfEpochs ?? (n <= 10000 ? 500 : 200);
            float maxWeight = edges.Max(e => e.Item3);
            epochsPerSample = edges.Select(e => maxWeight / e.Item3).ToArray();
            nextSample = (float[])epochsPerSample.Clone();

            embedding = new float[n][];
            for (int i = 0; i < n; i++)
            {
                embedding[i] = new float[dimensions];
                for (int d = 0; d < dimensions; d++) embedding[i][d] = random.NextFloat() * 20 - 10;
            }
            epoch = 0;
            return epochs;
        }

        /// <summary>One epoch: attraction along the sampled edges, repulsion from random items.</summary>
        public void Step()
        {
            if (epoch >= epochs) return;
            float alpha = 1 - (float)epoch / epochs;
            int n = embedding.Length;

            for (int e = 0; e < edges.Count; e++)
            {
                if (nextSample[e] > epoch + 1) continue;
                float[] current = embedding[edges[e].Item1], other = embedding[edges[e].Item2];

                float dist = squared(current, other);
                if (dist > 0)
                {
                    float coefficient = (float)(-2 * a * b * Math.Pow(dist, b - 1) / (1 + a * Math.Pow(dist, b)));
                    move(current, other, coefficient, alpha, true);
                }

                for (int s = 0; s < negativeSampleRate; s++)
                {
                    int k = (int)(random.NextFloat() * n) % n;
                    if (k == edges[e].Item1) continue;
                    float[] far = embedding[k];
                    float d2 = squared(current, far);
                    float coefficient = d2 > 0 ? (float)(2 * b / ((0.001 + d2) * (1 + a * Math.Pow(d2, b)))) : 0;
                    if (coefficient > 0) move(current, far, coefficient, alpha, false);
                    else for (int d = 0; d < dimensions; d++) current[d] += 4 * alpha;
                }
                nextSample[e] += epochsPerSample[e];
            }

            epoch++;
            progressReporter?.Invoke((float)epoch / epochs);
        }

        public float[][] GetEmbedding()
        {
            return embedding;
        }

        private void move(float[] current, float[] other, float coefficient, float alpha, bool both)
        {
            for (int d = 0; d < dimensions; d++)
            {
                float gradient = Math.Max(-4, Math.Min(4, coefficient * (current[d] - other[d])));
                current[d] += gradient * alpha;
                if (both) other[d] -= gradient * alpha;
            }
        }

        private static float squared(float[] x, float[] y)
        {
            float sum = 0;
            for (int d = 0; d < x.Length; d++)
            {
                float diff = x[d] - y[d];
                sum += diff * diff;
            }
            return sum;
        }

        private class DefaultRandom : IProvideRandomValues
        {
            private readonly Random random;

            public DefaultRandom(int seed)
            {
                random = new Random(seed);
            }

            public float NextFloat()
            {
                return (float)random.NextDouble();
            }
        }
    }
}
