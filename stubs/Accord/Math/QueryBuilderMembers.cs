// Stand-in for Accord.NET (not served): Accord.Math.Distance.Cosine, as the Query Builder scores synsets with it.
namespace Accord.Math
{
    /// <summary>
    /// Distances between vectors.
    /// </summary>
    public static partial class Distance
    {
        /// <summary>
        /// The cosine distance, 1 minus the cosine of the angle between the vectors (NaN when one of them is all zeros).
        /// </summary>
        public static double Cosine(double[] x, double[] y)
        {
            double dot = 0, normX = 0, normY = 0;
            for (int i = 0; i < x.Length; i++)
            {
                dot += x[i] * y[i];
                normX += x[i] * x[i];
                normY += y[i] * y[i];
            }
            return 1 - dot / (System.Math.Sqrt(normX) * System.Math.Sqrt(normY));
        }
    }
}
