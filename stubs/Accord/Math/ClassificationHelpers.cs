// Stand-in for Accord.NET (not served): Accord.Math.Distances.IDistance<T> and Euclidean, as the k-nearest-neighbours classifier uses them.
using System;

namespace Accord.Math.Distances
{
    public interface IDistance<in T>
    {
        double Distance(T x, T y);
    }

    [Serializable]
    public class Euclidean : IDistance<double[]>
    {
        public double Distance(double[] x, double[] y)
        {
            return MathNet.Numerics.Distance.Euclidean(x, y);
        }
    }
}
