// Stand-in for Accord.NET (not served): Accord.Statistics.Analysis.ConfusionMatrix, the 2x2 table of a binary decision
// and the measures derived from it (a rate whose numerator is 0 is 0, never NaN).
namespace Accord.Statistics.Analysis
{
    public class ConfusionMatrix
    {
        /// <summary>Counts the decisions: a predicted/expected value equal to positiveValue or negativeValue is positive or negative.</summary>
        public ConfusionMatrix(int[] predicted, int[] expected, int positiveValue, int negativeValue)
        {
            if (predicted.Length != expected.Length)
                throw new System.ArgumentException("The predicted and expected values differ in length.");
            for (int i = 0; i < predicted.Length; i++)
            {
                if (expected[i] == positiveValue)
                {
                    if (predicted[i] == positiveValue) TruePositives++;
                    else if (predicted[i] == negativeValue) FalseNegatives++;
                }
                else if (expected[i] == negativeValue)
                {
                    if (predicted[i] == negativeValue) TrueNegatives++;
                    else if (predicted[i] == positiveValue) FalsePositives++;
                }
            }
        }

        /// <summary>From the four counts, in the order the suite passes them: TP, FN, FP, TN (the table read row by row).</summary>
        public ConfusionMatrix(int truePositives, int falseNegatives, int falsePositives, int trueNegatives)
        {
            TruePositives = truePositives;
            FalseNegatives = falseNegatives;
            FalsePositives = falsePositives;
            TrueNegatives = trueNegatives;
        }

        public int TruePositives { get; }
        public int TrueNegatives { get; }
        public int FalsePositives { get; }
        public int FalseNegatives { get; }

        public int ActualPositives => TruePositives + FalseNegatives;
        public int ActualNegatives => TrueNegatives + FalsePositives;
        public int PredictedPositives => TruePositives + FalsePositives;
        public int PredictedNegatives => TrueNegatives + FalseNegatives;
        public int Samples => ActualPositives + ActualNegatives;

        public double Accuracy => ratio(TruePositives + TrueNegatives, Samples);
        public double Sensitivity => ratio(TruePositives, ActualPositives);
        public double Recall => Sensitivity;
        public double Specificity => ratio(TrueNegatives, ActualNegatives);
        public double Efficiency => (Sensitivity + Specificity) / 2.0;
        public double PositivePredictiveValue => ratio(TruePositives, PredictedPositives);
        public double Precision => PositivePredictiveValue;
        public double NegativePredictiveValue => ratio(TrueNegatives, PredictedNegatives);
        public double FalsePositiveRate => ratio(FalsePositives, ActualNegatives);
        public double FalseDiscoveryRate => ratio(FalsePositives, PredictedPositives);
        public double Prevalence => ratio(ActualPositives, Samples);

        public double FScore
        {
            get
            {
                double p = Precision, r = Recall;
                return p + r == 0 ? 0 : 2.0 * p * r / (p + r);
            }
        }

        public double MatthewsCorrelationCoefficient
        {
            get
            {
                double tp = TruePositives, tn = TrueNegatives, fp = FalsePositives, fn = FalseNegatives;
                double den = System.Math.Sqrt((tp + fp) * (tp + fn) * (tn + fp) * (tn + fn));
                return den == 0 ? 0 : (tp * tn - fp * fn) / den;
            }
        }

        private static double ratio(int numerator, int denominator)
        {
            return numerator == 0 ? 0 : numerator / (double)denominator;
        }
    }
}
