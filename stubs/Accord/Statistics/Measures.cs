// Stand-in for Accord.NET (not served): Accord.Statistics.Measures (mean and standard deviation), handed on to MathNet.Numerics.
namespace Accord.Statistics
{
    public static class Measures
    {
        public static double Mean(double[] values)
        {
            return MathNet.Numerics.Statistics.Statistics.Mean(values);
        }

        /// <summary>unbiased: divide by n-1 (sample) rather than n (population).</summary>
        public static double StandardDeviation(double[] values, bool unbiased = true)
        {
            return unbiased ? MathNet.Numerics.Statistics.Statistics.StandardDeviation(values)
                            : MathNet.Numerics.Statistics.Statistics.PopulationStandardDeviation(values);
        }
    }
}
