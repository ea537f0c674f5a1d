/*
 * Checks agreement (kappa), association (co-occurrence and correlation), correspondence analysis
 * and scaling on small in-memory tables against fixed text or numbers. The table helper creates a
 * DataTable with Datatable.Create and adds string rows, and annotations gives three raters' codes
 * for ten items. Expected reports are compared as exact strings, so rounding and
 * Environment.NewLine line ends must match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENRENIA.data;
using RENRENIA.statistics;
using Xunit;

namespace TexMiLAB.Tests.Mining
{
    public class StatisticsTests
    {
        private static DataTable table(string[] fields, params string[][] rows)
        {
            Datatable.Create(fields, out DataTable t);
            // Each row array must hold one string per field, in field order.
            foreach (string[] row in rows) t.Rows.Add(row);
            return t;
        }

        // three annotators, classes coded 0..2
        private static DataTable annotations()
        {
            // A and B disagree only at items 5 and 9, so observed agreement is 8/10 = 0.8. A's
            // class counts are 4/3/3 and B's are 3/5/2, so chance agreement is (12 + 15 + 6)/100 =
            // 0.33. Then (0.8 − 0.33)/(1 − 0.33) = 0.70149, the expected kappa.
            int[] a = { 0, 0, 1, 1, 2, 2, 0, 1, 2, 0 };
            int[] b = { 0, 0, 1, 1, 2, 1, 0, 1, 2, 1 };
            int[] c = { 0, 1, 1, 1, 2, 2, 0, 0, 2, 0 };
            return table(new[] { "item", "A", "B", "C" }, a.Select((x, i) => new[] { "doc" + i, x.ToString(), b[i].ToString(), c[i].ToString() }).ToArray());
        }

        [Fact]
        public void KappaOfTwoAnnotatorsAndOverallKappaOfThree()
        {
            Agreement.ApplyKappaTest(annotations(), "A", "B", 3, out string two);
            Assert.Equal("Kappa: 0.70149" + Environment.NewLine + "Strength of agreement: good" + Environment.NewLine +
                         "Variance: 0.033" + Environment.NewLine + "Standard error: 0.18167" + Environment.NewLine, two);

            Agreement.ApplyKappaTest(annotations(), new[] { "A", "B", "C" }, 3, out string three);
            Assert.Equal("Overall kappa: 0.62656" + Environment.NewLine + "Strength of agreement: good" + Environment.NewLine, three);
        }

        [Fact]
        public void CooccurrenceScoresAndCorrelation()
        {
            // documents x ngrams: "rain" and "umbrella" go together, "sun" goes with neither
            DataTable dataset = table(new[] { "ID", "rain", "umbrella", "sun" },
                new[] { "1", "2", "1", "0" }, new[] { "2", "1", "1", "0" }, new[] { "3", "0", "0", "3" },
                new[] { "4", "0", "0", "1" }, new[] { "5", "1", "2", "0" }, new[] { "6", "0", "1", "1" });

            Association.GetCooccurrence(dataset, "rain", new[] { "ID" }, "point_mutual_info", out string pmi);
            string[] lines = pmi.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("ngram\tscore", lines[0]);
            Assert.Equal(2, lines.Length); // only positive scores are kept: "sun" never occurs with "rain"
            Assert.StartsWith("umbrella\t", lines[1]);
            // a = 3 (both), b = 0, c = 1, d = 2, each + 0.001, N = 6.004: log2(a N / ((a + b)(a + c)))
            double expected = Math.Log(3.001 * 6.004 / (3.002 * 4.002), 2);
            // The score is printed to five decimals, so the expected value is rounded the same way
            // and parsed with invariant culture.
            Assert.Equal(Math.Round(expected, 5), double.Parse(lines[1].Split('\t')[1], System.Globalization.CultureInfo.InvariantCulture), 5);

            // The ID column is passed in the exclusion list, so only the three ngram columns are
            // expected to remain in the numeric rows.
            Datatable.ConvertToJaggedArray(dataset, new[] { "ID" }, out double[][] data);
            Association.GetCooccurrence(data, new[] { "rain", "umbrella", "sun" }, 2, 1, "chi_square", out string links);
            string[] linkLines = links.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("ngram1\tngram2\tscore", linkLines[0]);
            // The header plus two link rows are expected.
            Assert.Equal(3, linkLines.Length);
            Assert.StartsWith("umbrella\train\t", linkLines[1]); // most frequent ngram first, its best link

            // Both lists rise strictly, so their ranks match and Spearman is exactly 1.0.
            Association.GetCorrelation(new List<double> { 1, 2, 3, 4 }, new List<double> { 2, 4, 6, 9 }, "Spearman", out double spearman);
            Assert.Equal(1.0, spearman);
            // Deviations are (−1.5, −0.5, 0.5, 1.5) and (−3.25, −1.25, 0.75, 3.75). That gives
            // 11.5 / √(5 · 26.75) = 0.99438, so the result must already be rounded to five
            // decimals for an exact match.
            Association.GetCorrelation(new List<double> { 1, 2, 3, 4 }, new List<double> { 2, 4, 6, 9 }, "Pearson", out double pearson);
            Assert.Equal(0.99438, pearson);
        }

        [Fact]
        public void CorrespondenceAnalysisAndScaling()
        {
            DataTable dataset = table(new[] { "term", "news", "blog", "forum" },
                new[] { "economy", "10", "2", "3" }, new[] { "music", "3", "12", "4" },
                new[] { "games", "2", "3", "11" }, new[] { "weather", "5", "5", "5" });
            // With three source columns there are at most two dimensions, so their variance shares
            // (0.5619 + 0.4381) add up to 1.0000.
            Exploration.ApplyCorrespondenceAnalysis(dataset, false, new Exploration.OptionsCA(), out string report);
            Assert.StartsWith("Variance" + Environment.NewLine + "dimension\teigenvalue\tvariance\tcumulative" + Environment.NewLine +
                              "1\t0.2106\t0.5619\t0.5619" + Environment.NewLine + "2\t0.1642\t0.4381\t1.0000" + Environment.NewLine, report);
            Assert.Contains("Principal coordinates", report);
            Assert.Contains("economy\t", report);

            // Min-max maps v to (v − 2)/(8 − 2), so 4 becomes 1/3.
            Transformation.ScaleData(new double[] { 2, 4, 6, 8 }, "min-max", out double[] minMax);
            Assert.Equal(new[] { 0, 1 / 3.0, 2 / 3.0, 1 }, minMax, new Tolerance());
            // The mean is 5 and squared deviations sum to 20, divided by n − 1 = 3, so each
            // deviation is divided by √(20/3).
            Transformation.ScaleData(new double[] { 2, 4, 6, 8 }, "z score", out double[] z);
            Assert.Equal(new[] { -3, -1, 1, 3 }.Select(v => v / Math.Sqrt(20 / 3.0)), z, new Tolerance());
            // The vector (3, 4) has length 5.
            Transformation.ScaleData(new double[] { 3, 4 }, "unit length", out double[] unit);
            Assert.Equal(new[] { 0.6, 0.8 }, unit, new Tolerance());
        }

        [Fact]
        public void AverageKappaNeedsThreeRaters()
        {
            // The array overload computes an overall kappa and refuses fewer than three raters.
            var e = Assert.Throws<ArgumentException>(() => Agreement.ApplyKappaTest(annotations(), new[] { "A", "B" }, 3, out string r));
            Assert.Equal("ERROR: There should be at least three raters.", e.Message);
        }

        [Fact]
        public void CorrespondenceAnalysisNeedsNoMoreColumnsThanRows()
        {
            Func<DataTable> wide = () => table(new[] { "source", "economy", "music", "games", "weather" },
                new[] { "news", "10", "3", "2", "5" }, new[] { "blog", "2", "12", "3", "5" });

            // Two rows against four data columns is refused unless the transpose flag is set; null
            // options are accepted.
            var e = Assert.Throws<ArgumentException>(() => Exploration.ApplyCorrespondenceAnalysis(wide(), false, null, out string r));
            Assert.StartsWith("please, transpose the dataset", e.Message);

            // After transposing there are only two sources, so one dimension holds all the
            // variance and its cumulative share is 1.0000.
            Exploration.ApplyCorrespondenceAnalysis(wide(), true, null, out string report);
            Assert.Contains("1\t", report);
            Assert.Contains("1.0000", report);
            Assert.Contains("weather\t", report);
        }

        /// <summary>
        /// GetHashCode returns 0, so hashing never separates two values and Equals alone decides;
        /// the 1e-9 margin absorbs rounding such as 1/3.
        /// </summary>
        private class Tolerance : IEqualityComparer<double>
        {
            public bool Equals(double x, double y) => Math.Abs(x - y) < 1e-9;
            public int GetHashCode(double obj) => 0;
        }
    }
}
