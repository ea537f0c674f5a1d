// Stand-in for Accord.NET (not served): Accord.Statistics.Testing.AverageKappaTest — the kappas of several
// rater pairs pooled with inverse-variance weights, with a z test of the pooled kappa against 0.
using System;
using System.Linq;

namespace Accord.Statistics.Testing
{
    public class AverageKappaTest
    {
        public AverageKappaTest(double[] kappas, double[] variances)
        {
            if (kappas.Length != variances.Length || kappas.Length == 0)
                throw new ArgumentException("One variance is needed for each kappa.");
            double weights = variances.Sum(v => 1.0 / v);
            OverallKappa = kappas.Select((k, i) => k / variances[i]).Sum() / weights;
            OverallVariance = 1.0 / weights;
            Statistic = OverallKappa / System.Math.Sqrt(OverallVariance);
            PValue = 2 * (1 - MathNet.Numerics.Distributions.Normal.CDF(0, 1, System.Math.Abs(Statistic)));
        }

        public double OverallKappa { get; }
        public double OverallVariance { get; }
        public double Statistic { get; }
        public double PValue { get; }
    }
}
