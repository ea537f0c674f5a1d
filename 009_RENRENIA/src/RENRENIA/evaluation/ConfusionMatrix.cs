/*
 * Turns predicted and expected class labels, or precomputed confusion counts, into
 * binary-classification metrics using Accord.NET's ConfusionMatrix and
 * ReceiverOperatingCharacteristic. The table-based methods first parse each row's label cells into
 * int arrays through GetValues. They then either build a confusion matrix with 1 as positive and 0
 * as negative and format a text report, or build an ROC and return its area or its points. The
 * count-based Get* methods build a matrix straight from TP, FN, FP and TN. Every per-matrix metric
 * goes through one private lowercase helper that rounds to three decimals, so reports and
 * single-value calls give the same numbers; the macro and micro helpers combine several classes
 * and are not rounded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using RENRENIA.data;
using Accord.Statistics.Analysis;
using Accord.Statistics.Visualizations;
using System.Globalization;

namespace RENRENIA.evaluation
{
    public class ConfusionMatrix
    {
        /// <summary>
        /// Builds an ROC from the expected labels and the predicted labels used as scores, then
        /// appends a rating band to the area rounded to three places. Because of that rounding, the
        /// band thresholds act at 0.900, 0.800, 0.700, 0.600 and 0.500: an area of 0.8996 rounds to
        /// 0.9 and is rated Excellent. An area that rounds below 0.5 gets the number with no band
        /// text.
        /// </summary>
        public static void GetAUC(DataTable table, string predictedName, string expectedName, out string result)
        {
            // A fixed en-US culture keeps the decimal separator a dot whatever the machine's
            // locale, so the reported numbers read the same everywhere.
            CultureInfo MyCultureInfo = new CultureInfo("en-US");
            StringBuilder sb = new StringBuilder();
            GetValues(table, predictedName, expectedName, out int[] predicted, out int[] expected);
            // The ROC constructor takes real-valued scores, so the integer predictions are copied
            // into a double array.
            double[] predicted_prob = predicted.Select(x => (double)x).ToArray();
            var crl = new Accord.Statistics.Analysis.ReceiverOperatingCharacteristic(expected, predicted_prob);
            // The area read on the next line comes from the curve computed here at 100 points, so
            // it must run first.
            crl.Compute(100);
            double auc = Math.Round(crl.Area, 3);
            sb.Append("Area under the ROC curve: " + auc.ToString(MyCultureInfo));
            if (auc > 0.899) sb.Append(" [Excellent test: 0.90-1.00]");
            else
            if (auc > 0.799) sb.Append(" [Good test: 0.80-0.90]");
            else
            if (auc > 0.699) sb.Append(" [Fair test: 0.70-0.80]");
            else
            if (auc > 0.599) sb.Append(" [Poor test: 0.60-0.70]");
            else
            if (auc > 0.499) sb.Append(" [Worthless test: 0.50-0.60]");

            result = sb.ToString();
        }

        /// <summary>
        /// Reports the four counts, then rate metrics, then overall metrics, one per line with no
        /// newline after the last. Predicted and expected come from the same rows, so the two
        /// arrays always have equal length.
        /// </summary>
        public static void GetMeasures(DataTable table, string predictedName, string expectedName, out string result)
        {
            CultureInfo MyCultureInfo = new CultureInfo("en-US");
            int PositiveClass = 1;
            int NegativeClass = 0;
            GetValues(table, predictedName, expectedName, out int[] predicted, out int[] expected);
            // Argument order is predicted, expected, then the positive and negative label values;
            // swapping the two arrays exchanges false positives with false negatives.
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(predicted, expected, PositiveClass, NegativeClass);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("True Positives: " + MyConfusionMatrix.TruePositives.ToString());
            sb.AppendLine("True Negatives: " + MyConfusionMatrix.TrueNegatives.ToString());
            sb.AppendLine("False Positives: " + MyConfusionMatrix.FalsePositives.ToString());
            sb.AppendLine("False Negatives: " + MyConfusionMatrix.FalseNegatives.ToString());
            sb.AppendLine();
            sb.AppendLine("----------------------------------------");
            sb.AppendLine();
            sb.AppendLine("True Positive Rate (a.k.a. Recall or Sensitivity): " + getRecall(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("True Negative Rate (a.k.a. Specificity): " + getSpecificity(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Positive Predictive Value (a.k.a. Precision or Positive Precision): " + getPrecision(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Negative Predictive Value (a.k.a. Negative Precision): " + getNegativePrecision(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("False Positive Rate (a.k.a. Fall-out): " + getFalsePositiveRate(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("False Negative Rate: " + getFalseNegativeRate(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("False Discovery Rate: " + getFalseDiscoveryRate(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine();
            sb.AppendLine("----------------------------------------");
            sb.AppendLine();
            sb.AppendLine("Accuracy: " + getAccuracy(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Efficiency: " + getEfficiency(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Error Rate: " + getErrorRate(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Euclidean Distance: " + getEuclideanDistance(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("F-Score: " + getFScore(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Matthews Correlation Coefficient (a.k.a. Phi Coefficient): " + getMatthewsCC(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Prevalence: " + getPrevalence(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Standard Error: " + getStandardError(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Positive Likelihood Ratio: " + getPositiveLR(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Negative Likelihood Ratio: " + getNegativeLR(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Diagnostic Odds Ratio: " + getDOR(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.AppendLine("Youden's index: " + getYoudenIndex(MyConfusionMatrix).ToString(MyCultureInfo));
            sb.Append("Discriminant Power: " + getDiscriminantPower(MyConfusionMatrix).ToString(MyCultureInfo));
            result = sb.ToString();
        }

        /// <summary>
        /// Reads precomputed counts per row and writes a tab-separated table under a header line,
        /// one line per ID. Every cell must parse as an int or int.Parse throws, and the loop runs
        /// to the table's row count, so each parsed array needs at least that many entries.
        /// </summary>
        public static void GetMeasures(DataTable table, string IDname, string TPname, string FPname, string TNname, string FNname, out string result)
        {
            CultureInfo MyCultureInfo = new CultureInfo("en-US");
            StringBuilder sb = new StringBuilder();

            Datatable.GetFieldValues(table, TPname, out string[] TPstrings);
            Datatable.GetFieldValues(table, FPname, out string[] FPstrings);
            Datatable.GetFieldValues(table, TNname, out string[] TNstrings);
            Datatable.GetFieldValues(table, FNname, out string[] FNstrings);
            Datatable.GetFieldValues(table, IDname, out string[] IDstrings);
            int[] TPs = Array.ConvertAll(TPstrings, s => int.Parse(s));
            int[] FPs = Array.ConvertAll(FPstrings, s => int.Parse(s));
            int[] TNs = Array.ConvertAll(TNstrings, s => int.Parse(s));
            int[] FNs = Array.ConvertAll(FNstrings, s => int.Parse(s));
            int[] IDs = Array.ConvertAll(IDstrings, s => int.Parse(s));
            int n = table.Rows.Count;
            sb.AppendLine(IDname + "\tprecision\trecall\tF\taccuracy\terror");
            for (int i = 0; i < n; i++)
            {
                // Accord's count constructor takes TP, FN, FP, TN in that order, not the order of
                // this method's parameters; swapping FN and FP would swap precision and recall. A
                // row with TP=8, FP=2, TN=6, FN=4 prints 0.8, 0.667, 0.727, 0.7 and 0.3.
                var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TPs[i], FNs[i], FPs[i], TNs[i]);
                sb.Append(IDs[i].ToString() + "\t");
                sb.Append(getPrecision(MyConfusionMatrix).ToString(MyCultureInfo) + "\t");
                sb.Append(getRecall(MyConfusionMatrix).ToString(MyCultureInfo) + "\t");
                sb.Append(getFScore(MyConfusionMatrix).ToString(MyCultureInfo) + "\t");
                sb.Append(getAccuracy(MyConfusionMatrix).ToString(MyCultureInfo) + "\t");
                sb.Append(getErrorRate(MyConfusionMatrix).ToString(MyCultureInfo));
                sb.AppendLine();
            }
            result = sb.ToString();
        }

        /// <summary>
        /// Plain X/Y pair holding one ROC point, so callers get the curve as a list without
        /// handling Accord's Scatterplot type.
        /// </summary>
        public class ScatterplotValue
        {
            public double X { get; set; }
            public double Y { get; set; }
        }

        /// <summary>
        /// Repeats GetAUC's ROC setup, then copies the scatterplot's axes into a list, pairing X
        /// and Y by index. The loop bound comes from XAxis alone, so both axes are read up to its
        /// length.
        /// </summary>
        public static List<ScatterplotValue> GetROCgraph(DataTable dataset, string predictedName, string expectedName)
        {
            List<ScatterplotValue> graph = new List<ScatterplotValue>();
            int[] predicted;
            int[] expected;
            GetValues(dataset, predictedName, expectedName, out predicted, out expected);
            double[] predicted_prob = predicted.Select(x => (double)x).ToArray();
            var crl = new Accord.Statistics.Analysis.ReceiverOperatingCharacteristic(expected, predicted_prob);
            crl.Compute(100);
            Accord.Statistics.Visualizations.Scatterplot roc = crl.GetScatterplot(false);
            for (int sp = 0; sp < roc.XAxis.Length; sp++)
            {
                graph.Add(new ScatterplotValue { X = roc.XAxis[sp], Y = roc.YAxis[sp] });
            }
            return graph;
        }

        /// <summary>
        /// Parses both columns row by row through each cell's string form, so the cells may hold
        /// numbers or numeric text. A DBNull or non-integer cell makes int.Parse throw, a missing
        /// column name throws on access, and an empty table gives two empty arrays.
        /// </summary>
        public static void GetValues(DataTable table, string predictedName, string expectedName, out int[] predicted, out int[] expected)
        {
            int n = table.Rows.Count;
            predicted = new int[n];
            expected = new int[n];

            for (int i = 0; i < n; i++)
            {
                predicted[i] = int.Parse(table.Rows[i][predictedName].ToString());
                expected[i] = int.Parse(table.Rows[i][expectedName].ToString());
            }
        }

        /// <summary>
        /// Counts outcomes from label arrays with 1 as positive and 0 as negative. The out order
        /// TP, FN, FP, TN matches the count-based Get* methods below, so the results can be passed
        /// straight on.
        /// </summary>
        public static void GetValues(int[] predicted, int[] expected, out int TP, out int FN, out int FP, out int TN)
        {
            int PositiveClass = 1;
            int NegativeClass = 0;

            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(predicted, expected, PositiveClass, NegativeClass);
            TP = MyConfusionMatrix.TruePositives;
            TN = MyConfusionMatrix.TrueNegatives;
            FP = MyConfusionMatrix.FalsePositives;
            FN = MyConfusionMatrix.FalseNegatives;
        }

        /// <summary>
        /// Each count-based Get* method builds a matrix from TP, FN, FP, TN in Accord's constructor
        /// order and delegates to the matching private helper. The single value therefore equals
        /// the one GetMeasures prints for the same counts, rounded to three decimals.
        /// </summary>
        public static void GetAccuracy(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getAccuracy(MyConfusionMatrix);
        }

        public static void GetDiscriminantPower(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getDiscriminantPower(MyConfusionMatrix);
        }

        public static void GetDOR(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getDOR(MyConfusionMatrix);
        }

        public static void GetErrorRate(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getErrorRate(MyConfusionMatrix);
        }

        public static void GetEfficiency(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getEfficiency(MyConfusionMatrix);
        }

        public static void GetEuclideanDistance(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getEuclideanDistance(MyConfusionMatrix);
        }

        public static void GetFalseDiscoveryRate(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getFalseDiscoveryRate(MyConfusionMatrix);
        }

        public static void GetFalseNegativeRate(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getFalseNegativeRate(MyConfusionMatrix);
        }

        public static void GetFalsePositiveRate(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getFalsePositiveRate(MyConfusionMatrix);
        }

        public static void GetFScore(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getFScore(MyConfusionMatrix);
        }

        public static void GetMatthewsCC(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getMatthewsCC(MyConfusionMatrix);
        }

        public static void GetNegativeLR(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getNegativeLR(MyConfusionMatrix);
        }

        public static void GetNegativePrecision(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getNegativePrecision(MyConfusionMatrix);
        }

        public static void GetPositiveLR(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getPositiveLR(MyConfusionMatrix);
        }

        public static void GetPrecision(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getPrecision(MyConfusionMatrix);
        }

        public static void GetPrevalence(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getPrevalence(MyConfusionMatrix);
        }

        public static void GetRecall(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getRecall(MyConfusionMatrix);
        }

        public static void GetSpecificity(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getSpecificity(MyConfusionMatrix);
        }

        public static void GetStandardError(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getStandardError(MyConfusionMatrix);
        }

        public static void GetYoudenIndex(int TP, int FN, int FP, int TN, out double score)
        {
            var MyConfusionMatrix = new Accord.Statistics.Analysis.ConfusionMatrix(TP, FN, FP, TN);
            score = getYoudenIndex(MyConfusionMatrix);
        }

        /// <summary>
        /// Unweighted mean of per-class values: {0.8, 0.6, 0.7} gives about 0.7. Sum returns a
        /// double, so an empty array gives 0/0, which is NaN rather than an exception.
        /// </summary>
        public static void GetMacroPrecision(double[] precision, out double score)
        {
            score = precision.Sum() / precision.Length;
        }

        /// <summary>
        /// Same unweighted mean as GetMacroPrecision, applied to per-class recall; every class
        /// weighs the same regardless of its size.
        /// </summary>
        public static void GetMacroRecall(double[] recall, out double score)
        {
            score = recall.Sum() / recall.Length;
        }

        public static void GetMacroFScore(double[] fscore, out double score)
        {
            score = fscore.Sum() / fscore.Length;
        }

        /// <summary>
        /// Pools counts across classes before dividing: TP {3, 5} and FP {1, 1} give 8/10 = 0.8.
        /// Enumerable.Sum on int arrays is checked and throws OverflowException on overflow, and a
        /// zero total gives NaN. Each array is summed on its own, so their lengths are not
        /// compared.
        /// </summary>
        public static void GetMicroPrecision(int[] TP,int[] FP, out double score)
        {
            score =  (double) TP.Sum() / (double)(TP.Sum()+FP.Sum());
        }

        /// <summary>
        /// Same pooling with FN in the denominator: TP {3, 5} and FN {2, 2} give 8/12, about 0.667.
        /// </summary>
        public static void GetMicroRecall(int[] TP,int[] FN, out double score)
        {
            score =  (double) TP.Sum() / (double)(TP.Sum()+FN.Sum());
        }

        /// <summary>
        /// Harmonic mean of the two micro values: precision 0.8 and recall 0.5 give 0.8/1.3, about
        /// 0.615. Both zero give 0/0, which is NaN.
        /// </summary>
        public static void GetMicroFScore(double MicroPrecision, double MicroRecall, out double score)
        {
            score = (2*MicroPrecision*MicroRecall)/(MicroPrecision+MicroRecall);
        }


        /// <summary>
        /// Every helper from here on rounds with Math.Round's default round-half-to-even. The
        /// examples below use TP=40, FN=10, FP=5, TN=45, which gives recall 0.8, specificity 0.9
        /// and accuracy 0.85.
        /// </summary>
        private static double getAccuracy(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //(TP+TN)/(P+N)
            return Math.Round(matrix.Accuracy, 3);
        }
        /// <summary>
        /// For the worked case, (1.732/3.142)·(ln 4 + ln 9) ≈ 0.551·3.584 ≈ 1.976. Recall or
        /// specificity of exactly 1 divides by zero and gives Infinity, and a value of 0 takes the
        /// log of 0, giving negative Infinity.
        /// </summary>
        private static double getDiscriminantPower(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //(sqrt(3)/pi)*(log(Sensitivity/(1-Sensitivity))+log(Specificity/(1-Specificity)))
            return Math.Round((Math.Sqrt(3) / Math.PI) * (Math.Log(matrix.Recall / (1 - matrix.Recall)) + Math.Log(matrix.Specificity / (1 - matrix.Specificity))), 3);
        }
        /// <summary>
        /// Divides the already rounded likelihood ratios, so their rounding carries into the
        /// result: the worked case gives 8/0.222 ≈ 36.036, against 36 from unrounded values. A
        /// negative ratio that rounds to 0 gives Infinity.
        /// </summary>
        private static double getDOR(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //PLR/NLR
            return Math.Round(getPositiveLR(matrix) / getNegativeLR(matrix), 3);
        }
        private static double getEfficiency(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //((TP/actual TP)+(TN/actual TN))/2
            return Math.Round(matrix.Efficiency, 3);
        }
        private static double getErrorRate(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //1-accuracy
            return Math.Round(1 - matrix.Accuracy, 3);
        }
        /// <summary>
        /// Distance from the ideal ROC corner at FPR 0 and recall 1: FPR 0.1 and recall 0.8 give
        /// sqrt(0.01 + 0.04) ≈ 0.224.
        /// </summary>
        private static double getEuclideanDistance(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //SQRT((1-TPR)^2+(FPR)^2)
            return Math.Round(Math.Sqrt(Math.Pow(matrix.FalsePositiveRate, 2) + Math.Pow(1 - matrix.Recall, 2)), 3);
        }
        private static double getFalseDiscoveryRate(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //FP/(FP+TP)
            return Math.Round(matrix.FalseDiscoveryRate, 3);
        }
        /// <summary>
        /// Divides the counts directly rather than taking 1 minus the rounded recall: 10/50 = 0.2
        /// for the worked case. With no actual positives the division is 0/0, which is NaN.
        /// </summary>
        private static double getFalseNegativeRate(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //1-Recall
            return Math.Round((double)matrix.FalseNegatives / (double)matrix.ActualPositives, 3);
        }
        private static double getFalsePositiveRate(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //FP/N
            return Math.Round(matrix.FalsePositiveRate, 3);
        }
        private static double getFScore(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //2*((precision*recall)/(precision+recall))
            return Math.Round(matrix.FScore, 3);
        }
        private static double getMatthewsCC(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //((TP*TN)-(FP*FN))/sqrt((TP+FP)(TP+FN)(TN+FP)(TN+FN))
            return Math.Round(matrix.MatthewsCorrelationCoefficient, 3);
        }
        /// <summary>
        /// For the worked case, (1 − 0.8)/0.9 ≈ 0.222. A specificity of 0 divides by zero.
        /// </summary>
        private static double getNegativeLR(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //(1-sensitivity)/specificity
            return Math.Round((1 - matrix.Recall) / matrix.Specificity, 3);
        }
        private static double getNegativePrecision(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //TN/PredictedNegative
            return Math.Round(matrix.NegativePredictiveValue, 3);
        }
        /// <summary>
        /// For the worked case, 0.8/(1 − 0.9) = 8. A specificity of 1 divides by zero and gives
        /// Infinity, or NaN if recall is also 0.
        /// </summary>
        private static double getPositiveLR(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //recall/(1-specificity)
            return Math.Round(matrix.Recall / (1 - matrix.Specificity), 3);
        }
        private static double getPrecision(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //TP/(TP+FP)
            return Math.Round(matrix.PositivePredictiveValue, 3);
        }
        private static double getPrevalence(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //actual positive/total
            return Math.Round(matrix.Prevalence, 3);
        }
        private static double getRecall(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //TP/(TP+FN)
            return Math.Round(matrix.Recall, 3);
        }
        /// <summary>
        /// Uses the total number of observations, P+N, as the sample size: the worked case gives
        /// sqrt(0.85·0.15/100) ≈ 0.036.
        /// </summary>
        private static double getStandardError(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //SQRT(accuracy*(1-accuracy)/(P+N))
            return Math.Round(Math.Sqrt((matrix.Accuracy * (1 - matrix.Accuracy)) / (matrix.ActualPositives + matrix.ActualNegatives)), 3);
        }
        private static double getSpecificity(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //TN/actual negative
            return Math.Round(matrix.Specificity, 3);
        }
        /// <summary>
        /// For the worked case, 0.8 + 0.9 − 1 = 0.7. Since both inputs lie between 0 and 1, the
        /// index lies between −1 and 1.
        /// </summary>
        private static double getYoudenIndex(Accord.Statistics.Analysis.ConfusionMatrix matrix)
        {
            //(Sensitivity + Specificity − 1)
            return Math.Round(matrix.Recall + matrix.Specificity - 1, 3);
        }
    }
}
