/*
 * Checks the text classifiers on a tiny word-count dataset of four sport and four politics
 * documents, and on a saved three-class SVM model. Prepare writes training and test files in one
 * of three value styles, reads them back with the Files readers and aligns them with
 * Classification.AlignDatasets. Each classifier must then label instance 9 sport and instance 10
 * politics. Further tests cover the SVM model and codebook written to disk and reloaded, the
 * refusal of datasets with no shared words, and the refusal of values a given algorithm cannot
 * take.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using RENRENIA.data;
using RENRENIA.mining.classification;
using Xunit;

namespace TexMiLAB.Tests.Mining
{
    public class ClassificationTests
    {
        // Word counts of four sport and four politics documents; "news" is only in training, "extra" only in the new instances.
        private static readonly string[] words = { "ball", "goal", "team", "vote", "law", "party", "news" };
        /// <summary>
        /// Rows 0-3 lean on ball, goal and team, and rows 4-7 lean on vote, law and party. Each
        /// row's columns follow the order of words.
        /// </summary>
        private static readonly int[][] counts =
        {
            new[] { 2, 1, 1, 0, 0, 0, 1 }, new[] { 1, 2, 0, 0, 0, 1, 0 }, new[] { 3, 0, 2, 0, 0, 0, 1 }, new[] { 0, 1, 2, 1, 0, 0, 0 },
            new[] { 0, 0, 0, 2, 1, 1, 1 }, new[] { 0, 0, 1, 1, 2, 2, 0 }, new[] { 1, 0, 0, 2, 0, 1, 1 }, new[] { 0, 0, 0, 1, 3, 1, 0 },
        };
        /// <summary>
        /// One class per row of counts, in the same order.
        /// </summary>
        private static readonly string[] classes = { "sport", "sport", "sport", "sport", "politics", "politics", "politics", "politics" };

        // value of a count in each kind of matrix: frequencies, presence, weights (tf-idf like, with decimals)
        private static string value(int count, string kind)
        {
            // "binary" maps any count above zero to 1. "weights" halves the count and keeps one
            // decimal, so 3 becomes "1.5". Any other kind keeps the plain integer count.
            if (kind == "binary") return count > 0 ? "1" : "0";
            if (kind == "weights") return (count * 0.5).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            return count.ToString();
        }

        // Writes the training and test files the way the form reads them, then aligns them as the form does.
        internal static void Prepare(string folder, string kind, out DataTable training, out List<Dictionary<string, string>> test)
        {
            string trainingFile = Path.Combine(folder, "training_" + kind + ".txt");
            string testFile = Path.Combine(folder, "test_" + kind + ".txt");
            // The header is ID, the seven words and class. Data rows get IDs from 1 to 8.
            var lines = new List<string> { "ID\t" + string.Join("\t", words) + "\tclass" };
            for (int i = 0; i < counts.Length; i++)
                lines.Add((i + 1) + "\t" + string.Join("\t", counts[i].Select(c => value(c, kind))) + "\t" + classes[i]);
            File.WriteAllLines(trainingFile, lines);
            // Instance 9 repeats the counts of training row 1. Instance 10 differs from training
            // row 6 only by a missing "team". Its last column is "extra", which is not among the
            // training words.
            File.WriteAllLines(testFile, new[]
            {
                "ID\tball\tgoal\tteam\tvote\tlaw\tparty\textra",
                "9\t" + string.Join("\t", new[] { 2, 1, 1, 0, 0, 0, 1 }.Select(c => value(c, kind))),
                "10\t" + string.Join("\t", new[] { 0, 0, 0, 1, 2, 2, 0 }.Select(c => value(c, kind))),
            });

            Files.ReadDataTable(trainingFile, out DataTable dt);
            Files.ReadNewInstances(testFile, out List<Dictionary<string, string>> newInstances);
            // Alignment keeps only the words present on both sides, so "news" and "extra" are
            // dropped, as the next test's column checks show.
            Classification.AlignDatasets(dt, "ID", "class", newInstances, out training, out test);
        }

        private static string[] labels(string result)
        {
            // Only the first three lines are compared: the header and the two predictions. Any
            // text the classifier appends after them is ignored.
            return result.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Take(3).ToArray();
        }

        private static readonly string[] expected = { "ID\tclass", "9\tsport", "10\tpolitics" };

        [Fact]
        public void ClassifiesNewInstancesWithEachAlgorithm()
        {
            string folder = TestFolder.Create();
            Prepare(folder, "weights", out DataTable weights, out List<Dictionary<string, string>> weightsTest);
            Prepare(folder, "binary", out DataTable binary, out List<Dictionary<string, string>> binaryTest);
            Prepare(folder, "counts", out DataTable frequencies, out List<Dictionary<string, string>> frequenciesTest);

            // After alignment the feature columns are in alphabetical order between ID and class.
            // The test dictionaries carry the same words, without class.
            Assert.Equal(new[] { "ID", "ball", "goal", "law", "party", "team", "vote", "class" },
                weights.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(new[] { "ID", "ball", "goal", "law", "party", "team", "vote" }, weightsTest[0].Keys.ToArray());

            // On the weights matrix, goal is 0 in training rows 3, 5, 6, 7 and 8. Among those
            // rows, only row 3 has ball above 1 (3 × 0.5 = 1.5), and it is sport, which yields the
            // three rules. Instance 9 has goal 0.5 and falls under the last rule, sport. Instance
            // 10 has goal 0 and ball 0, so it falls under the first rule, politics.
            Decisiontree.Apply(weights, "ID", "class", weightsTest, true, out string tree);
            Assert.Equal(expected, labels(tree));
            Assert.Contains("[Height of the tree: 2]", tree);
            Assert.Contains("[Decision rules:" + Environment.NewLine +
                            "IF goal <= 0.25 AND ball <= 1 THEN class = politics" + Environment.NewLine +
                            "IF goal <= 0.25 AND ball > 1 THEN class = sport" + Environment.NewLine +
                            "IF goal > 0.25 THEN class = sport]", tree);
            Assert.Contains("[Training classification error: 0.000]", tree);

            Knn.Apply(weights, "ID", "class", 3, weightsTest, false, out string knn);
            Assert.Equal(expected, labels(knn));

            Naivebayes.ApplyGaussian(weights, "ID", "class", weightsTest, false, out string gaussian);
            Assert.Equal(expected, labels(gaussian));
            Naivebayes.ApplyComplement(weights, "ID", "class", weightsTest, false, out string complement);
            Assert.Equal(expected, labels(complement));
            // Bernoulli gets the presence matrix and multinomial gets the raw counts, since each
            // refuses the other kind of values (see the last test). Gaussian and complement run on
            // the decimal weights.
            Naivebayes.ApplyBernoulli(binary, "ID", "class", binaryTest, false, out string bernoulli);
            Assert.Equal(expected, labels(bernoulli));
            Naivebayes.ApplyMultinomial(frequencies, "ID", "class", frequenciesTest, false, out string multinomial);
            Assert.Equal(expected, labels(multinomial));

            Randomforest.Apply(weights, "ID", "class", 15, weightsTest, out string forest, out string forestError);
            Assert.Equal(expected, labels(forest));
            // The training error is reported as text with three decimals, and it must be zero on
            // this separable data.
            Assert.Equal("0.000", forestError);

            SVM.Apply(weights, "ID", "class", weightsTest, out string svm, out string evaluation, out string svmError);
            Assert.Equal(expected, labels(svm));
            Assert.Equal("0.000", svmError);
            // The evaluation is a tab-separated table with a header. The probability is its fourth
            // field, parsed with the invariant culture.
            string[] probabilities = evaluation.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("ID\tclass\tLog-likelihood\tProbability", probabilities[0]);
            // Single requires exactly one evaluation row for instance 9 with class sport.
            double sportProbability = double.Parse(probabilities.Single(l => l.StartsWith("9\tsport\t")).Split('\t')[3], System.Globalization.CultureInfo.InvariantCulture);
            Assert.True(sportProbability > 0.5, evaluation);
        }
            [Fact]
        public void SavedSvmModelClassifiesThreeClassesAfterReloading()
        {
            string folder = TestFolder.Create();
            // Builds nine training points per class by shifting each centre by every pair of
            // offsets from -0.5, 0 and 0.5.
            Datatable.Create(new[] { "ID", "x", "y", "class" }, out DataTable training);
            string[] names = { "north", "east", "south" };
            double[][] centres = { new[] { 0.0, 4.0 }, new[] { 4.0, 0.0 }, new[] { -4.0, -4.0 } };
            double[] offsets = { -0.5, 0.0, 0.5 };
            int id = 1;
            // Replace strips every minus sign. The south point (-4.5, -3.5), for example, is
            // stored as 4.5 and 3.5.
            for (int c = 0; c < 3; c++)
                foreach (double dx in offsets)
                    foreach (double dy in offsets)
                        training.Rows.Add((id++).ToString(), (centres[c][0] + dx).ToString("0.0#", System.Globalization.CultureInfo.InvariantCulture).Replace("-", ""),
                            (centres[c][1] + dy).ToString("0.0#", System.Globalization.CultureInfo.InvariantCulture).Replace("-", ""), names[c]);
            // negative numbers count as text for the type check, so the third group sits on the positive diagonal
            var test = new List<Dictionary<string, string>>
            {
                new Dictionary<string, string> { { "ID", "a" }, { "x", "0.2" }, { "y", "3.7" } },
                new Dictionary<string, string> { { "ID", "b" }, { "x", "3.9" }, { "y", "0.3" } },
                new Dictionary<string, string> { { "ID", "c" }, { "x", "4.1" }, { "y", "4.2" } },
            };
            string model = Path.Combine(folder, "svm.model");
            string codebook = Path.Combine(folder, "svm_codes.txt");

            // ApplyModel is given only the model and codebook paths, so classification runs from
            // what CreateModel wrote to disk.
            SVM.CreateModel(training, "ID", "class", model, codebook, out string error);
            SVM.ApplyModel(model, codebook, "ID", "class", test, out string result, out string evaluation);

            Assert.Equal("0.000", error);
            // The codebook is one line per class, name then tab then code. Here the codes follow
            // the order in which the classes first appear in the training rows.
            Assert.Equal(new[] { "north\t0", "east\t1", "south\t2" }, File.ReadAllLines(codebook));
            Assert.Equal(new[] { "ID\tclass", "a\tnorth", "b\teast", "c\tsouth" }, result.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            string[] rows = evaluation.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();
            // Nine rows: one for each of the three instances and each of the three classes.
            Assert.Equal(9, rows.Length);
            foreach (string instance in new[] { "a", "b", "c" })
            {
                double[] p = rows.Where(r => r.StartsWith(instance + "\t")).Select(r => double.Parse(r.Split('\t')[3], System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                // The probabilities of one instance are checked as a distribution: their sum must
                // be close to 1, with a single clear winner above one half.
                Assert.InRange(p.Sum(), 0.99, 1.01);
                Assert.True(p.Max() > 0.5, evaluation);
            }
        }

        [Fact]
        public void DatasetsWithoutSharedWordsAreRejected()
        {
            Datatable.Create(new[] { "ID", "ball", "class" }, out DataTable training);
            training.Rows.Add("1", "1", "sport");
            var test = new List<Dictionary<string, string>> { new Dictionary<string, string> { { "ID", "2" }, { "vote", "1" } } };

            // Training has only "ball" and the test instance only "vote", so alignment finds no
            // shared feature and throws.
            var e = Assert.Throws<ArgumentException>(() => Classification.AlignDatasets(training, "ID", "class", test, out DataTable t, out List<Dictionary<string, string>> n));
            Assert.StartsWith("There is no common vocabulary between the training and test datasets.", e.Message);
        }

        [Fact]
        public void ClassifiersRejectValuesOfTheWrongKind()
        {
            string folder = TestFolder.Create();
            Prepare(folder, "weights", out DataTable weights, out List<Dictionary<string, string>> weightsTest);
            Prepare(folder, "counts", out DataTable frequencies, out List<Dictionary<string, string>> frequenciesTest);

            // decimals where word counts are needed
            var multinomial = Assert.Throws<ArgumentException>(() => Naivebayes.ApplyMultinomial(weights, "ID", "class", weightsTest, false, out string r));
            Assert.StartsWith("Only integer values are allowed", multinomial.Message);
            // counts above 1 where presence/absence is needed
            var bernoulli = Assert.Throws<ArgumentException>(() => Naivebayes.ApplyBernoulli(frequencies, "ID", "class", frequenciesTest, false, out string r));
            Assert.StartsWith("Only binary values are allowed", bernoulli.Message);
            // text in a feature field
            weights.Rows[0]["ball"] = "many";
            // With one cell holding text, k-NN refuses the weights table, even though it accepts
            // decimals.
            var knn = Assert.Throws<ArgumentException>(() => Knn.Apply(weights, "ID", "class", 3, weightsTest, false, out string r));
            Assert.StartsWith("Only numeric values are allowed", knn.Message);
        }
    }
}
