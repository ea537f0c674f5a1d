/*
 * Checks the evaluation helpers. These compute confusion-matrix measures from per-row count
 * columns or from predicted and expected labels, ROC points and the area under them, and a random
 * k-fold split written as training, test and expected files. The fixed set of ten binary decisions
 * returned by decisions is shared by the measure, ROC and AUC checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using RENRENIA.data;
using RENRENIA.evaluation;
using Xunit;

namespace TexMiLAB.Tests.Mining
{
    public class EvaluationTests
    {
        /// <summary>
        /// Creates a table whose column names are fields and adds each string array as one row, in
        /// order.
        /// </summary>
        private static DataTable table(string[] fields, params string[][] rows)
        {
            Datatable.Create(fields, out DataTable t);
            foreach (string[] row in rows) t.Rows.Add(row);
            return t;
        }

        // predicted vs expected: TP = 3, TN = 4, FP = 1, FN = 2
        private static DataTable decisions()
        {
            // By position, pairs 0, 1 and 6 are 1/1 (TP). Pair 4 is predicted 1 and expected 0
            // (FP). Pairs 2 and 9 are predicted 0 and expected 1 (FN). The other four pairs are
            // TN.
            string[] predicted = { "1", "1", "0", "0", "1", "0", "1", "0", "0", "0" };
            string[] expected = { "1", "1", "1", "0", "0", "0", "1", "0", "0", "1" };
            return table(new[] { "predicted", "expected" }, predicted.Select((p, i) => new[] { p, expected[i] }).ToArray());
        }

        [Fact]
        public void MeasuresFromCountColumnsAndFromDecisionsWithRocCurve()
        {
            DataTable counts = table(new[] { "ID", "TP", "FP", "TN", "FN" }, new[] { "1", "6", "2", "10", "2" }, new[] { "2", "3", "1", "4", "2" });
            // Row 1: precision 6/8 = 0.75, recall 6/8 = 0.75, accuracy 16/20 = 0.8. Row 2:
            // precision 3/4 = 0.75, recall 3/5 = 0.6, F = 2·0.75·0.6/1.35 ≈ 0.667, accuracy 7/10 =
            // 0.7.
            ConfusionMatrix.GetMeasures(counts, "ID", "TP", "FP", "TN", "FN", out string perRow);
            Assert.Equal("ID\tprecision\trecall\tF\taccuracy\terror" + Environment.NewLine +
                         "1\t0.75\t0.75\t0.75\t0.8\t0.2" + Environment.NewLine +
                         "2\t0.75\t0.6\t0.667\t0.7\t0.3" + Environment.NewLine, perRow);

            ConfusionMatrix.GetMeasures(decisions(), "predicted", "expected", out string measures);
            Assert.Contains("True Positives: 3" + Environment.NewLine + "True Negatives: 4" + Environment.NewLine +
                            "False Positives: 1" + Environment.NewLine + "False Negatives: 2", measures);
            // From TP 3, TN 4, FP 1, FN 2: TPR = 3/5, TNR = 4/5 and NPV = 4/6. MCC = (12 −
            // 2)/√(4·5·5·6) ≈ 0.408, and the odds ratio = 12/2 = 6.
            Assert.Contains("True Positive Rate (a.k.a. Recall or Sensitivity): 0.6" + Environment.NewLine, measures);
            Assert.Contains("True Negative Rate (a.k.a. Specificity): 0.8" + Environment.NewLine, measures);
            Assert.Contains("Negative Predictive Value (a.k.a. Negative Precision): 0.667" + Environment.NewLine, measures);
            Assert.Contains("F-Score: 0.667" + Environment.NewLine, measures);
            Assert.Contains("Matthews Correlation Coefficient (a.k.a. Phi Coefficient): 0.408" + Environment.NewLine, measures);
            Assert.Contains("Diagnostic Odds Ratio: 6" + Environment.NewLine, measures);

            // The ROC points must run from (0, 0) to (1, 1). They must include the operating point
            // FPR = 1/5 = 0.2 and TPR = 3/5 = 0.6, compared with a tolerance because of floating
            // point.
            List<ConfusionMatrix.ScatterplotValue> roc = ConfusionMatrix.GetROCgraph(decisions(), "predicted", "expected");
            Assert.Equal(0.0, roc.First().X); Assert.Equal(0.0, roc.First().Y);
            Assert.Equal(1.0, roc.Last().X); Assert.Equal(1.0, roc.Last().Y);
            Assert.Contains(roc, p => Math.Abs(p.X - 0.2) < 1e-12 && Math.Abs(p.Y - 0.6) < 1e-12);

            // The polyline (0, 0), (0.2, 0.6), (1, 1) encloses 0.06 + 0.64 = 0.7, the reported
            // area, which falls in the 0.70-0.80 band.
            ConfusionMatrix.GetAUC(decisions(), "predicted", "expected", out string auc);
            Assert.Equal("Area under the ROC curve: 0.7 [Fair test: 0.70-0.80]", auc);
        }

        [Fact]
        public void WritesRandomFoldsAsTrainingTestAndExpectedFiles()
        {
            string folder = TestFolder.Create();
            // Ten rows with values 0, 0.5 … 4.5, classed even or odd by their row index.
            string[][] rows = Enumerable.Range(0, 10).Select(i => new[] { (i * 0.5).ToString(System.Globalization.CultureInfo.InvariantCulture), i % 2 == 0 ? "even" : "odd" }).ToArray();
            DataTable dataset = table(new[] { "value", "class" }, rows);

            CrossValidation.GetRandomlyFoldIndices(10, 3, out int[][] folds);
            // Ten indices split into three folds of 3, 3 and 4. Together the folds hold each index
            // exactly once.
            Assert.Equal(new[] { 3, 3, 4 }, folds.Select(f => f.Length).ToArray());
            Assert.Equal(Enumerable.Range(0, 10), folds.SelectMany(f => f).OrderBy(i => i));

            CrossValidation.CreateEvalDatasets(dataset, folds, 3, "class", "", folder);

            for (int i = 0; i < 3; i++)
            {
                string number = (i + 1).ToString();
                // Fold files sit in a kfold subfolder and are numbered from 1. The path is joined
                // with backslashes.
                string kfold = folder + "\\" + "kfold\\";
                Files.ReadDataTable(kfold + "training" + number + ".csv", out DataTable training);
                Files.ReadDataTable(kfold + "test" + number + ".csv", out DataTable test);
                Files.ReadDataTable(kfold + "expected" + number + ".csv", out DataTable expected);

                // IDs in the written files are the row index plus one, so index 0 appears as "1".
                string[] testIds = folds[i].Select(index => (index + 1).ToString()).ToArray();
                // The test file holds ID and value but no class. The expected file carries the
                // class for the same IDs in the same order.
                Assert.Equal(new[] { "ID", "value" }, test.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(testIds, test.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
                Assert.Equal(testIds, expected.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
                Assert.Equal(folds[i].Select(index => index % 2 == 0 ? "even" : "odd"), expected.Rows.Cast<DataRow>().Select(r => r["class"].ToString()));
                // Training holds every other row, and none of its IDs belongs to the test fold.
                Assert.Equal(10 - folds[i].Length, training.Rows.Count);
                Assert.DoesNotContain(training.Rows.Cast<DataRow>(), r => testIds.Contains(r["ID"].ToString()));
            }
        }
    }
}
