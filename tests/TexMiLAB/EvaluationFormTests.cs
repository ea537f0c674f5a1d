/*
 * Drives the Evaluation window end to end on its own STA thread. Input files written into a fresh
 * project are handed to the window's private handlers as queued dialog answers. The texts of the
 * result windows and message boxes that the answers collect are then checked. The confusion-matrix
 * part runs first with a counts file, then with a predicted/expected file, after which the ROC
 * chart and its area are asked for. The cross-validation part splits a small dataset, and the fold
 * files it writes are read only after the UI thread has ended.
 */
extern alias texmilab;

using System.IO;
using System.Linq;
using System.Windows.Forms;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;
using static TexMiLAB.Tests.TexMiLAB.FormJobs;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// The Evaluation window: measures from count columns and from predicted/expected columns, the ROC chart and its
    /// area, and the k-fold partitions written to the project.
    /// </summary>
    public class EvaluationFormTests
    {
        [Fact]
        public void MeasuresRocAucAndKFoldDatasets()
        {
            string project = Project();
            string counts = Write(project, "counts.csv", "ID\tTP\tFP\tTN\tFN", "1\t6\t2\t10\t2", "2\t3\t1\t4\t2");
            // TP = 3, TN = 4, FP = 1, FN = 2
            string decisions = Write(project, "decisions.csv", "ID\tpredicted\texpected",
                "1\t1\t1", "2\t1\t1", "3\t0\t1", "4\t0\t0", "5\t1\t0", "6\t0\t0", "7\t1\t1", "8\t0\t0", "9\t0\t0", "10\t0\t1");
            // Nine rows with IDs 1 to 9, five odd and four even. With three folds, each test file
            // should hold three rows plus its header (4 lines), and each training file the other
            // six rows plus its header (7 lines).
            string dataset = Write(project, "dataset.csv", new[] { "ID\tvalue\tclass" }
                .Concat(Enumerable.Range(1, 9).Select(i => i + "\t" + i * 0.5 + "\t" + (i % 2 == 0 ? "even" : "odd"))).ToArray());

            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.Evaluation();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    // confusion matrix given as counts
                    Click(form, "ConfusionMatrix_btSearch_Click", "ConfusionMatrix_btSearch", answers, counts);
                    // Choosing "yes" here, then pointing each count list at the column of the same
                    // name, sets up the counts analysis that btAnalyse1 runs.
                    Find<ComboBox>(form, "ConfusionMatrix_listConfusionMatrix").SelectedItem = "yes";
                    foreach (string column in new[] { "TP", "FP", "TN", "FN" })
                        Find<ComboBox>(form, "ConfusionMatrix_" + column).SelectedItem = column;
                    Find<ComboBox>(form, "ConfusionMatrix_listID").SelectedItem = "ID";
                    Click(form, "ConfusionMatrix_btAnalyse1_Click", "ConfusionMatrix_btAnalyse1", answers);
                    // Row 1 gives precision 6/(6+2) = 0.75, recall 6/(6+2) = 0.75 and accuracy
                    // (6+10)/20 = 0.8. Row 2 gives recall 3/(3+2) = 0.6, F = 2·0.75·0.6/1.35 ≈
                    // 0.667 and accuracy 7/10 = 0.7.
                    Assert.Contains("ID\tprecision\trecall\tF\taccuracy\terror\n1\t0.75\t0.75\t0.75\t0.8\t0.2\n2\t0.75\t0.6\t0.667\t0.7\t0.3\n", LastWindow(answers));

                    // predicted and expected columns
                    Click(form, "ConfusionMatrix_btSearch_Click", "ConfusionMatrix_btSearch", answers, decisions);
                    // Loading a file without count columns must bring this list back to "no" by
                    // itself, before the predicted/expected lists are set.
                    Assert.Equal("no", Find<ComboBox>(form, "ConfusionMatrix_listConfusionMatrix").Text);
                    Find<ComboBox>(form, "ConfusionMatrix_listPredicted").SelectedItem = "predicted";
                    Find<ComboBox>(form, "ConfusionMatrix_listExpected").SelectedItem = "expected";
                    Click(form, "ConfusionMatrix_btAnalyse2_Click", "ConfusionMatrix_btAnalyse2", answers);
                    Assert.Contains("True Positives: 3\nTrue Negatives: 4\nFalse Positives: 1\nFalse Negatives: 2", LastWindow(answers));
                    Click(form, "ConfusionMatrix_btShowROC_Click", "ConfusionMatrix_btShowROC", answers);
                    // The ROC button opens a chart window rather than text, so only its title is
                    // checked.
                    Assert.StartsWith("Chart Viewer", answers.Windows.Last());
                    Click(form, "ConfusionMatrix_btGetAUC_Click", "ConfusionMatrix_btGetAUC", answers);
                    // For 0/1 predictions the true positive rate is 3/5 = 0.6 and the false
                    // positive rate is 1/5 = 0.2. The single-point ROC area (1 + 0.6 − 0.2)/2
                    // gives the expected 0.7.
                    Assert.Contains("Area under the ROC curve: 0.7 [Fair test: 0.70-0.80]", LastWindow(answers));

                    // k-fold cross validation
                    Find<TabControl>(form, "tabPanel").SelectedTab = Find<TabPage>(form, "panelCrossValidation");
                    Click(form, "CrossValidation_btSearch_Click", "CrossValidation_btSearch", answers, dataset);
                    Find<ComboBox>(form, "CrossValidation_listClass").SelectedItem = "class";
                    Find<ComboBox>(form, "CrossValidation_listID").SelectedItem = "ID";
                    Find<TextBox>(form, "CrossValidation_txtKfold").Text = "3";
                    Click(form, "CrossValidation_btPrepare_Click", "CrossValidation_btPrepare", answers);
                    Click(form, "CrossValidation_btDownload_Click", "CrossValidation_btDownload", answers);
                    // The same answers object collects over the whole block, so exactly two
                    // messages in all may appear, and both must report success.
                    Assert.Equal(2, answers.Messages.Count);
                    Assert.All(answers.Messages, m => Assert.Contains("SUCCESSFULLY DONE", m));
                }
                form.Close();
            });

            // This runs after OnUiThread has returned, so the window and its thread are gone when
            // the fold files are opened.
            string kfold = Path.Combine(project, "kfold");
            for (int i = 1; i <= 3; i++)
            {
                // Empty lines are dropped before counting. The test header carries only ID and
                // value, so the class column stays out of the test rows.
                string[] test = File.ReadAllLines(Path.Combine(kfold, "test" + i + ".csv")).Where(l => l != "").ToArray();
                string[] training = File.ReadAllLines(Path.Combine(kfold, "training" + i + ".csv")).Where(l => l != "").ToArray();
                Assert.Equal("ID\tvalue", test[0]);
                Assert.Equal(4, test.Length);
                Assert.Equal(7, training.Length);
                Assert.Equal(4, File.ReadAllLines(Path.Combine(kfold, "expected" + i + ".csv")).Count(l => l != ""));
            }
        }
    }
}
