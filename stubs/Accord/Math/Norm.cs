// Stand-in for Accord.NET (not served): Accord.Math.Norm.Euclidean, the L2 norm of a vector.
namespace Accord.Math
{
    public static class Norm
    {
        public static double Euclidean(double[] vector)
        {
            double sum = 0;
            foreach (double v in vector) sum += v * v;
            return System.Math.Sqrt(sum);
        }
    }
}
