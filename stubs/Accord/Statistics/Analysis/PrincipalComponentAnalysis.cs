// Stand-in for Accord.NET (not served): Accord.Statistics.Analysis.PrincipalComponentAnalysis on centred data,
// computed by MathNet.Numerics (SVD of the centred data: eigenvalues of the covariance matrix are s^2 / (n - 1)).
using System;
using MathNet.Numerics.LinearAlgebra;

namespace Accord.Statistics.Analysis
{
    /// <summary>How the data is prepared before the analysis (the suite centres it).</summary>
    public enum PrincipalComponentMethod
    {
        Center
    }

    /// <summary>How the data is prepared before the analysis, for the constructor that takes the data.</summary>
    public enum AnalysisMethod
    {
        Center
    }

    public class PrincipalComponentAnalysis
    {
        private double[][] source;
        private double[] means;
        private double[,] components;

        public PrincipalComponentAnalysis()
        {
        }

        public PrincipalComponentAnalysis(double[][] data, AnalysisMethod method)
        {
            source = data;
        }

        public PrincipalComponentMethod Method { get; set; } = PrincipalComponentMethod.Center;

        /// <summary>Number of components Transform projects on (all of them after learning).</summary>
        public int NumberOfOutputs { get; set; }

        public double[] Eigenvalues { get; private set; }
        public double[] ComponentProportions { get; private set; }
        public double[] CumulativeProportions { get; private set; }

        /// <summary>Loadings: one row per variable, one column per component.</summary>
        public double[,] ComponentMatrix
        {
            get { return components; }
        }

        public void Compute()
        {
            Learn(source);
        }

        public void Learn(double[][] data)
        {
            int n = data.Length, d = data[0].Length;
            means = new double[d];
            foreach (double[] row in data)
                for (int j = 0; j < d; j++) means[j] += row[j] / n;

            var centred = Matrix<double>.Build.Dense(n, d, (i, j) => data[i][j] - means[j]);
            var svd = centred.Svd(true);
            int k = System.Math.Min(n, d);

            Eigenvalues = new double[k];
            double total = 0;
            for (int i = 0; i < k; i++)
            {
                Eigenvalues[i] = svd.S[i] * svd.S[i] / (n - 1);
                total += Eigenvalues[i];
            }

            ComponentProportions = new double[k];
            CumulativeProportions = new double[k];
            double cumulative = 0;
            for (int i = 0; i < k; i++)
            {
                ComponentProportions[i] = Eigenvalues[i] / total;
                cumulative += ComponentProportions[i];
                CumulativeProportions[i] = cumulative;
            }

            components = new double[d, k];
            for (int j = 0; j < d; j++)
                for (int c = 0; c < k; c++)
                    components[j, c] = svd.VT[c, j];

            NumberOfOutputs = k;
        }

        /// <summary>Projects the rows (centred with the learned means) on the first NumberOfOutputs components.</summary>
        public double[][] Transform(double[][] data)
        {
            int d = means.Length;
            double[][] result = new double[data.Length][];
            for (int i = 0; i < data.Length; i++)
            {
                result[i] = new double[NumberOfOutputs];
                for (int c = 0; c < NumberOfOutputs; c++)
                {
                    double sum = 0;
                    for (int j = 0; j < d; j++) sum += (data[i][j] - means[j]) * components[j, c];
                    result[i][c] = sum;
                }
            }
            return result;
        }
    }
}
