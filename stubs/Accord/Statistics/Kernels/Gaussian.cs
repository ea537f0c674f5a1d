// Stand-in for Accord.NET (not served): Accord.Statistics.Kernels.IKernel and the Gaussian (RBF) kernel
// k(x, y) = exp(-|x - y|^2 / (2 sigma^2)), with the width estimated from the data (median of the squared pairwise distances).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Accord.Statistics.Kernels
{
    public interface IKernel
    {
        double Function(double[] x, double[] y);
    }

    [Serializable]
    public class Gaussian : IKernel
    {
        public Gaussian() : this(1.0) { }

        public Gaussian(double sigma)
        {
            Sigma = sigma;
        }

        public double Sigma { get; set; }

        public double Function(double[] x, double[] y)
        {
            double d = 0;
            for (int i = 0; i < x.Length; i++)
                d += (x[i] - y[i]) * (x[i] - y[i]);
            return System.Math.Exp(-d / (2 * Sigma * Sigma));
        }

        /// <summary>Estimates sigma as the square root of the median squared distance between the inputs.</summary>
        public static Gaussian Estimate(double[][] inputs)
        {
            List<double> distances = new List<double>();
            for (int i = 0; i < inputs.Length; i++)
                for (int j = i + 1; j < inputs.Length; j++)
                {
                    double d = 0;
                    for (int k = 0; k < inputs[i].Length; k++)
                        d += (inputs[i][k] - inputs[j][k]) * (inputs[i][k] - inputs[j][k]);
                    distances.Add(d);
                }
            if (distances.Count == 0) return new Gaussian();
            double median = MathNet.Numerics.Statistics.Statistics.Median(distances);
            return new Gaussian(median > 0 ? System.Math.Sqrt(median) : 1.0);
        }
    }
}
