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

        public double[] Generate(int samples)
        {
            double[] values = new double[samples];
            normal.Samples(values);
            return values;
        }
    }
}
