// Stand-in for Accord.NET (not served): Accord.Statistics.Distributions.Univariate.NormalDistribution, handing the work on to MathNet.Numerics.
namespace Accord.Statistics.Distributions.Univariate
{
    public class NormalDistribution
    {
        private readonly MathNet.Numerics.Distributions.Normal normal;

        public NormalDistribution() : this(0, 1) { }

        public NormalDistribution(double mean, double stdDev)
        {
            normal = new MathNet.Numerics.Distributions.Normal(mean, stdDev);
        }

        public double Mean => normal.Mean;
        public double StandardDeviation => normal.StdDev;

        /// <summary>Log of the density at x.</summary>
        public double LogProbabilityDensityFunction(double x)
        {
            return normal.DensityLn(x);
        }

        /// <summary>Fits mean and (sample) variance to the observations, adding the regularization to the variance.</summary>
        public static NormalDistribution Fit(double[] observations, double regularization)
        {
            double mean = MathNet.Numerics.Statistics.Statistics.Mean(observations);
            double variance = observations.Length > 1 ? MathNet.Numerics.Statistics.Statistics.Variance(observations) : 0;
            return new NormalDistribution(mean, System.Math.Sqrt(variance + regularization));
        }

        public double[] Generate(int samples)
        {
            double[] values = new double[samples];
            normal.Samples(values);
            return values;
        }
    }
}
