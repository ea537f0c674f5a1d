// Stand-in for Accord.NET (not served): Accord.Statistics.Analysis.ReceiverOperatingCharacteristic — the ROC curve of
// scores against expected 0/1 labels, from a sweep of evenly spaced thresholds, and its area by the trapezoid rule.
using System;
using System.Collections.Generic;
using System.Linq;
using Accord.Statistics.Visualizations;

namespace Accord.Statistics.Analysis
{
    public class ReceiverOperatingCharacteristic
    {
        private readonly bool[] positive;
        private readonly double[] scores;
        private double[] falsePositiveRates = new double[0];
        private double[] truePositiveRates = new double[0];

        /// <summary>expected: 1 (or any value above 0) for the positive class; predicted: the scores (higher = more positive).</summary>
        public ReceiverOperatingCharacteristic(int[] expected, double[] predicted)
        {
            if (expected.Length != predicted.Length)
                throw new ArgumentException("The expected and predicted values differ in length.");
            positive = expected.Select(v => v > 0).ToArray();
            scores = predicted;
        }

        public double Area { get; private set; }

        /// <summary>Sweeps the given number of thresholds from the lowest to the highest score (a case is called positive
        /// when its score is at or above the threshold), plus one above all scores.</summary>
        public void Compute(int points)
        {
            int P = positive.Count(p => p), N = positive.Length - P;
            if (P == 0 || N == 0)
                throw new ArgumentException("The expected values must contain both positive and negative cases.");
            double min = scores.Min(), max = scores.Max();
            List<double> thresholds = new List<double>();
            for (int k = 0; k < points; k++)
                thresholds.Add(points == 1 ? min : min + k * (max - min) / (points - 1));
            thresholds.Add(double.PositiveInfinity);

            List<Tuple<double, double>> curve = new List<Tuple<double, double>>();
            foreach (double t in thresholds)
            {
                int tp = 0, fp = 0;
                for (int i = 0; i < scores.Length; i++)
                    if (scores[i] >= t) { if (positive[i]) tp++; else fp++; }
                curve.Add(Tuple.Create(fp / (double)N, tp / (double)P));
            }
            curve = curve.OrderBy(c => c.Item1).ThenBy(c => c.Item2).ToList();
            falsePositiveRates = curve.Select(c => c.Item1).ToArray();
            truePositiveRates = curve.Select(c => c.Item2).ToArray();

            double area = 0;
            for (int i = 1; i < curve.Count; i++)
                area += (falsePositiveRates[i] - falsePositiveRates[i - 1]) * (truePositiveRates[i] + truePositiveRates[i - 1]) / 2;
            Area = area;
        }

        /// <summary>The curve as points (x = 1 - specificity, y = sensitivity); includeRandom adds the chance diagonal's ends.</summary>
        public Scatterplot GetScatterplot(bool includeRandom)
        {
            List<double> x = new List<double>(falsePositiveRates), y = new List<double>(truePositiveRates);
            if (includeRandom)
            {
                x.InsertRange(0, new[] { 0.0, 1.0 });
                y.InsertRange(0, new[] { 0.0, 1.0 });
            }
            return new Scatterplot("Receiver Operating Characteristic", x.ToArray(), y.ToArray());
        }
    }

    /// <summary>The k x k table of two labelings (rows: expected, columns: predicted; codes 0..k-1), Cohen's kappa and its
    /// large-sample variance (Fleiss, Cohen &amp; Everitt 1969).</summary>
    public class GeneralConfusionMatrix
    {
        public GeneralConfusionMatrix(int classes, int[] expected, int[] predicted)
        {
            if (expected.Length != predicted.Length)
                throw new ArgumentException("The expected and predicted values differ in length.");
            Matrix = new int[classes, classes];
            for (int i = 0; i < expected.Length; i++)
                Matrix[expected[i], predicted[i]]++;
            Samples = expected.Length;
            Classes = classes;
        }

        public int[,] Matrix { get; }
        public int Samples { get; }
        public int Classes { get; }

        private double p(int i, int j) => Matrix[i, j] / (double)Samples;
        private double row(int i) { double s = 0; for (int j = 0; j < Classes; j++) s += p(i, j); return s; }
        private double column(int j) { double s = 0; for (int i = 0; i < Classes; i++) s += p(i, j); return s; }

        public double OverallAgreement { get { double s = 0; for (int i = 0; i < Classes; i++) s += p(i, i); return s; } }

        public double ChanceAgreement { get { double s = 0; for (int i = 0; i < Classes; i++) s += row(i) * column(i); return s; } }

        public double Kappa
        {
            get
            {
                double po = OverallAgreement, pe = ChanceAgreement;
                return (po - pe) / (1 - pe);
            }
        }

        public double Variance
        {
            get
            {
                double k = Kappa, pe = ChanceAgreement;
                double a = 0, b = 0;
                for (int i = 0; i < Classes; i++)
                {
                    double t = 1 - (row(i) + column(i)) * (1 - k);
                    a += p(i, i) * t * t;
                    for (int j = 0; j < Classes; j++)
                        if (i != j)
                        {
                            double s = column(i) + row(j);
                            b += p(i, j) * s * s;
                        }
                }
                b *= (1 - k) * (1 - k);
                double c = k - pe * (1 - k);
                return (a + b - c * c) / (Samples * (1 - pe) * (1 - pe));
            }
        }

        public double StandardError => System.Math.Sqrt(Variance);
    }
}
