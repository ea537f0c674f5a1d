// Stand-in for Accord.NET (not served): Accord.MachineLearning.VectorMachines (SupportVectorMachine, MulticlassSupportVectorMachine)
// and .Learning (MulticlassSupportVectorLearning, SequentialMinimalOptimization, ProbabilisticOutputCalibration).
// One-vs-one kernel SVMs trained by SMO (maximal-violating-pair selection, C = 1), decided by voting; Platt sigmoids
// calibrated on the training decision values give pairwise probabilities, coupled into class probabilities (Wu, Lin & Weng 2004).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Accord.Statistics.Kernels;

namespace Accord.MachineLearning.VectorMachines
{
    /// <summary>A binary kernel machine f(x) = sum_i w_i k(s_i, x) + b; positive f means the first class of its pair.</summary>
    [Serializable]
    public class SupportVectorMachine<TKernel> where TKernel : IKernel
    {
        internal TKernel Kernel;
        internal double[][] SupportVectors;
        internal double[] Weights;
        internal double Threshold;
        // Platt sigmoid P(positive | f) = 1 / (1 + exp(A f + B)); A = 0 until calibrated (then the sign of f decides).
        internal double SigmoidA;
        internal double SigmoidB;
        internal bool IsCalibrated;

        public double Score(double[] input)
        {
            double sum = Threshold;
            for (int i = 0; i < SupportVectors.Length; i++)
                sum += Weights[i] * Kernel.Function(SupportVectors[i], input);
            return sum;
        }

        public double Probability(double[] input)
        {
            double f = Score(input);
            if (!IsCalibrated) return f > 0 ? 1 : f < 0 ? 0 : 0.5;
            double fApB = f * SigmoidA + SigmoidB;
            return fApB >= 0 ? System.Math.Exp(-fApB) / (1.0 + System.Math.Exp(-fApB)) : 1.0 / (1 + System.Math.Exp(fApB));
        }
    }

    [Serializable]
    public class MulticlassSupportVectorMachine<TKernel> where TKernel : IKernel
    {
        internal int Classes;
        // Machines[i][j] (j < i) separates class i (positive) from class j (negative).
        internal SupportVectorMachine<TKernel>[][] Machines;

        public int NumberOfClasses => Classes;

        public int Decide(double[] input)
        {
            int[] votes = new int[Classes];
            for (int i = 1; i < Classes; i++)
                for (int j = 0; j < i; j++)
                    votes[Machines[i][j].Score(input) > 0 ? i : j]++;
            return Array.IndexOf(votes, votes.Max());
        }

        public int[] Decide(double[][] inputs)
        {
            return inputs.Select(Decide).ToArray();
        }

        public double[] Probabilities(double[] input)
        {
            int k = Classes;
            double[,] r = new double[k, k];
            for (int i = 1; i < k; i++)
                for (int j = 0; j < i; j++)
                {
                    double p = System.Math.Min(System.Math.Max(Machines[i][j].Probability(input), 1e-7), 1 - 1e-7);
                    r[i, j] = p;
                    r[j, i] = 1 - p;
                }
            return couple(r, k);
        }

        public double[] LogLikelihoods(double[] input)
        {
            return Probabilities(input).Select(p => System.Math.Log(p)).ToArray();
        }

        // Pairwise coupling, method 2 of Wu, Lin & Weng (2004).
        private static double[] couple(double[,] r, int k)
        {
            double[] p = Enumerable.Repeat(1.0 / k, k).ToArray();
            double[,] Q = new double[k, k];
            double[] Qp = new double[k];
            for (int t = 0; t < k; t++)
            {
                for (int j = 0; j < k; j++)
                {
                    if (j == t) continue;
                    Q[t, t] += r[j, t] * r[j, t];
                    Q[t, j] = -r[j, t] * r[t, j];
                }
            }
            for (int iteration = 0; iteration < 100; iteration++)
            {
                double pQp = 0;
                for (int t = 0; t < k; t++)
                {
                    Qp[t] = 0;
                    for (int j = 0; j < k; j++) Qp[t] += Q[t, j] * p[j];
                    pQp += p[t] * Qp[t];
                }
                double maxError = 0;
                for (int t = 0; t < k; t++) maxError = System.Math.Max(maxError, System.Math.Abs(Qp[t] - pQp));
                if (maxError < 0.005 / k) break;
                for (int t = 0; t < k; t++)
                {
                    double diff = (-Qp[t] + pQp) / Q[t, t];
                    p[t] += diff;
                    pQp = (pQp + diff * (diff * Q[t, t] + 2 * Qp[t])) / (1 + diff) / (1 + diff);
                    for (int j = 0; j < k; j++)
                    {
                        Qp[j] = (Qp[j] + diff * Q[t, j]) / (1 + diff);
                        p[j] /= (1 + diff);
                    }
                }
            }
            return p;
        }
    }
}

namespace Accord.MachineLearning.VectorMachines.Learning
{
    /// <summary>What the multiclass learning hands to the binary learner of each class pair.</summary>
    public class InnerParameters<TKernel> where TKernel : IKernel
    {
        /// <summary>The binary machine of this pair in the starting model (null when learning from scratch).</summary>
        public SupportVectorMachine<TKernel> Model { get; internal set; }
        public double[][] Inputs { get; internal set; }
        public int[] Outputs { get; internal set; }
        public int Positive { get; internal set; }
        public int Negative { get; internal set; }
    }

    public abstract class BinaryLearningBase<TKernel> where TKernel : IKernel
    {
        /// <summary>Learns from inputs with outputs -1/+1.</summary>
        internal abstract SupportVectorMachine<TKernel> Learn(double[][] inputs, int[] outputs);
    }

    public class SequentialMinimalOptimization<TKernel> : BinaryLearningBase<TKernel> where TKernel : IKernel, new()
    {
        public bool UseKernelEstimation { get; set; }
        public TKernel Kernel { get; set; } = new TKernel();
        public double Complexity { get; set; } = 1.0;
        public double Tolerance { get; set; } = 1e-3;

        internal override SupportVectorMachine<TKernel> Learn(double[][] x, int[] y)
        {
            TKernel kernel = Kernel;
            if (UseKernelEstimation && kernel is Gaussian)
                kernel = (TKernel)(object)Gaussian.Estimate(x);

            int n = x.Length;
            double C = Complexity;
            double[,] K = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = i; j < n; j++)
                    K[i, j] = K[j, i] = kernel.Function(x[i], x[j]);

            double[] alpha = new double[n];
            double[] G = Enumerable.Repeat(-1.0, n).ToArray(); // gradient of 1/2 a'Qa - e'a

            for (int iteration = 0; iteration < 100000; iteration++)
            {
                int i = -1, j = -1;
                double up = double.NegativeInfinity, low = double.PositiveInfinity;
                for (int t = 0; t < n; t++)
                {
                    double v = -y[t] * G[t];
                    bool inUp = (y[t] == 1 && alpha[t] < C) || (y[t] == -1 && alpha[t] > 0);
                    bool inLow = (y[t] == 1 && alpha[t] > 0) || (y[t] == -1 && alpha[t] < C);
                    if (inUp && v > up) { up = v; i = t; }
                    if (inLow && v < low) { low = v; j = t; }
                }
                if (i < 0 || j < 0 || up - low < Tolerance) break;

                double eta = K[i, i] + K[j, j] - 2 * K[i, j];
                if (eta <= 1e-12) eta = 1e-12;
                double Ei = y[i] * G[i], Ej = y[j] * G[j]; // f(x) - y up to the threshold
                double L, H;
                if (y[i] != y[j]) { L = System.Math.Max(0, alpha[j] - alpha[i]); H = System.Math.Min(C, C + alpha[j] - alpha[i]); }
                else { L = System.Math.Max(0, alpha[i] + alpha[j] - C); H = System.Math.Min(C, alpha[i] + alpha[j]); }
                double aj = alpha[j] + y[j] * (Ei - Ej) / eta;
                aj = System.Math.Min(H, System.Math.Max(L, aj));
                double ai = alpha[i] + y[i] * y[j] * (alpha[j] - aj);
                double di = ai - alpha[i], dj = aj - alpha[j];
                if (System.Math.Abs(di) < 1e-15 && System.Math.Abs(dj) < 1e-15) break;
                alpha[i] = ai; alpha[j] = aj;
                for (int t = 0; t < n; t++)
                    G[t] += y[t] * y[i] * K[t, i] * di + y[t] * y[j] * K[t, j] * dj;
            }

            // threshold: average over free vectors, or the middle of the feasible interval
            double sum = 0; int free = 0;
            double ub = double.PositiveInfinity, lb = double.NegativeInfinity;
            for (int t = 0; t < n; t++)
            {
                double v = -y[t] * G[t];
                if (alpha[t] > 1e-12 && alpha[t] < C - 1e-12) { sum += v; free++; }
                else if ((y[t] == 1 && alpha[t] <= 1e-12) || (y[t] == -1 && alpha[t] >= C - 1e-12)) ub = System.Math.Min(ub, v);
                else lb = System.Math.Max(lb, v);
            }
            double b = free > 0 ? sum / free : (double.IsInfinity(ub) ? lb : double.IsInfinity(lb) ? ub : (ub + lb) / 2);

            List<double[]> vectors = new List<double[]>();
            List<double> weights = new List<double>();
            for (int t = 0; t < n; t++)
                if (alpha[t] > 1e-12) { vectors.Add(x[t]); weights.Add(alpha[t] * y[t]); }

            return new SupportVectorMachine<TKernel>
            {
                Kernel = kernel,
                SupportVectors = vectors.ToArray(),
                Weights = weights.ToArray(),
                Threshold = b
            };
        }
    }

    /// <summary>Platt scaling of an existing binary machine, fitted by Newton's method (Lin, Lin & Weng 2007).</summary>
    public class ProbabilisticOutputCalibration<TKernel> : BinaryLearningBase<TKernel> where TKernel : IKernel
    {
        public SupportVectorMachine<TKernel> Model { get; set; }

        internal override SupportVectorMachine<TKernel> Learn(double[][] x, int[] y)
        {
            if (Model == null)
                throw new InvalidOperationException("The calibration needs the machine to calibrate (Model).");
            double[] f = x.Select(Model.Score).ToArray();
            int l = f.Length;
            double prior1 = y.Count(v => v > 0), prior0 = l - prior1;
            double hiTarget = (prior1 + 1.0) / (prior1 + 2.0), loTarget = 1 / (prior0 + 2.0);
            double[] t = y.Select(v => v > 0 ? hiTarget : loTarget).ToArray();
            double A = 0.0, B = System.Math.Log((prior0 + 1.0) / (prior1 + 1.0));
            double fval = objective(f, t, A, B);
            const double sigma = 1e-12, minStep = 1e-10, eps = 1e-5;
            for (int it = 0; it < 100; it++)
            {
                double h11 = sigma, h22 = sigma, h21 = 0, g1 = 0, g2 = 0;
                for (int i = 0; i < l; i++)
                {
                    double fApB = f[i] * A + B, p, q;
                    if (fApB >= 0) { p = System.Math.Exp(-fApB) / (1.0 + System.Math.Exp(-fApB)); q = 1.0 / (1.0 + System.Math.Exp(-fApB)); }
                    else { p = 1.0 / (1.0 + System.Math.Exp(fApB)); q = System.Math.Exp(fApB) / (1.0 + System.Math.Exp(fApB)); }
                    double d2 = p * q;
                    h11 += f[i] * f[i] * d2; h22 += d2; h21 += f[i] * d2;
                    double d1 = t[i] - p;
                    g1 += f[i] * d1; g2 += d1;
                }
                if (System.Math.Abs(g1) < eps && System.Math.Abs(g2) < eps) break;
                double det = h11 * h22 - h21 * h21;
                double dA = -(h22 * g1 - h21 * g2) / det, dB = -(-h21 * g1 + h11 * g2) / det;
                double gd = g1 * dA + g2 * dB, step = 1;
                while (step >= minStep)
                {
                    double newA = A + step * dA, newB = B + step * dB;
                    double newf = objective(f, t, newA, newB);
                    if (newf < fval + 0.0001 * step * gd) { A = newA; B = newB; fval = newf; break; }
                    step /= 2.0;
                }
                if (step < minStep) break;
            }
            Model.SigmoidA = A;
            Model.SigmoidB = B;
            Model.IsCalibrated = true;
            return Model;
        }

        private static double objective(double[] f, double[] t, double A, double B)
        {
            double value = 0;
            for (int i = 0; i < f.Length; i++)
            {
                double fApB = f[i] * A + B;
                value += fApB >= 0 ? t[i] * fApB + System.Math.Log(1 + System.Math.Exp(-fApB)) : (t[i] - 1) * fApB + System.Math.Log(1 + System.Math.Exp(fApB));
            }
            return value;
        }
    }

    public class MulticlassSupportVectorLearning<TKernel> where TKernel : IKernel
    {
        public Func<InnerParameters<TKernel>, BinaryLearningBase<TKernel>> Learner { get; set; }

        /// <summary>A model to start from (its binary machines are handed to the learner, e.g. for calibration).</summary>
        public MulticlassSupportVectorMachine<TKernel> Model { get; set; }

        public ParallelOptions ParallelOptions { get; set; } = new ParallelOptions();

        public MulticlassSupportVectorMachine<TKernel> Learn(double[][] inputs, int[] outputs)
        {
            if (Learner == null)
                throw new InvalidOperationException("A learner must be given.");
            int classes = Model != null ? Model.Classes : outputs.Max() + 1;
            if (classes < 2)
                throw new ArgumentException("At least two classes are needed to learn a support vector machine.");
            MulticlassSupportVectorMachine<TKernel> machine = new MulticlassSupportVectorMachine<TKernel>
            {
                Classes = classes,
                Machines = new SupportVectorMachine<TKernel>[classes][]
            };
            List<Tuple<int, int>> pairs = new List<Tuple<int, int>>();
            for (int i = 0; i < classes; i++)
            {
                machine.Machines[i] = new SupportVectorMachine<TKernel>[i];
                for (int j = 0; j < i; j++) pairs.Add(Tuple.Create(i, j));
            }
            Parallel.ForEach(pairs, ParallelOptions, pair =>
            {
                int i = pair.Item1, j = pair.Item2;
                int[] rows = Enumerable.Range(0, outputs.Length).Where(r => outputs[r] == i || outputs[r] == j).ToArray();
                double[][] x = rows.Select(r => inputs[r]).ToArray();
                int[] y = rows.Select(r => outputs[r] == i ? 1 : -1).ToArray();
                InnerParameters<TKernel> parameters = new InnerParameters<TKernel>
                {
                    Model = Model?.Machines[i][j],
                    Inputs = x,
                    Outputs = y,
                    Positive = i,
                    Negative = j
                };
                machine.Machines[i][j] = Learner(parameters).Learn(x, y);
            });
            return machine;
        }
    }
}
