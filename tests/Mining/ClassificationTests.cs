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
        private static readonly int[][] counts =
        {
            new[] { 2, 1, 1, 0, 0, 0, 1 }, new[] { 1, 2, 0, 0, 0, 1, 0 }, new[] { 3, 0, 2, 0, 0, 0, 1 }, new[] { 0, 1, 2, 1, 0, 0, 0 },
            new[] { 0, 0, 0, 2, 1, 1, 1 }, new[] { 0, 0, 1, 1, 2, 2, 0 }, new[] { 1, 0, 0, 2, 0, 1, 1 }, new[] { 0, 0, 0, 1, 3, 1, 0 },
        };
        private static readonly string[] classes = { "sport", "sport", "sport", "sport", "politics", "politics", "politics", "politics" };

        // value of a count in each kind of matrix: frequencies, presence, weights (tf-idf like, with decimals)
        private static string value(int count, string kind)
        {
            if (kind == "binary") return count > 0 ? "1" : "0";
            if (kind == "weights") return (count * 0.5).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            return count.ToString();
        }

        // Writes the training and test files the way the form reads them, then aligns them as the form does.
        internal static void Prepare(string folder, string kind, out DataTable training, out List<Dictionary<string, string>> test)
        {
            string trainingFile = Path.Combine(folder, "training_" + kind + ".txt");
            string testFile = Path.Combine(folder, "test_" + kind + ".txt");
            var lines = new List<string> { "ID\t" + string.Join("\t", words) + "\tclass" };
            for (int i = 0; i < counts.Length; i++)
                lines.Add((i + 1) + "\t" + string.Join("\t", counts[i].Select(c => value(c, kind))) + "\t" + classes[i]);
            File.WriteAllLines(trainingFile, lines);
            File.WriteAllLines(testFile, new[]
            {
                "ID\tball\tgoal\tteam\tvote\tlaw\tparty\textra",
                "9\t" + string.Join("\t", new[] { 2, 1, 1, 0, 0, 0, 1 }.Select(c => value(c, kind))),
                "10\t" + string.Join("\t", new[] { 0, 0, 0, 1, 2, 2, 0 }.Select(c => value(c, kind))),
            });

            Files.ReadDataTable(trainingFile, out DataTable dt);
            Files.ReadNewInstances(testFile, out List<Dictionary<string, string>> newInstances);
            Classification.AlignDatasets(dt, "ID", "class", newInstances, out training, out test);
        }

        private static string[] labels(string result)
        {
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

            Assert.Equal(new[] { "ID", "ball", "goal", "law", "party", "team", "vote", "class" },
                weights.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(new[] { "ID", "ball", "goal", "law", "party", "team", "vote" }, weightsTest[0].Keys.ToArray());

            Decisiontree.Apply(weights, "ID", "class", weightsTest, true, out string tree);
            Assert.Equal(expected, labels(tree));
            Assert.Contains("[Height of the tree: 1]", tree);
            Assert.Contains("THEN class = sport", tree);
            Assert.Contains("THEN class = politics", tree);
            Assert.Contains("[Training classification error: 0.000]", tree);

            Knn.Apply(weights, "ID", "class", 3, weightsTest, false, out string knn);
            Assert.Equal(expected, labels(knn));

            Naivebayes.ApplyGaussian(weights, "ID", "class", weightsTest, false, out string gaussian);
            Assert.Equal(expected, labels(gaussian));
            Naivebayes.ApplyComplement(weights, "ID", "class", weightsTest, false, out string complement);
            Assert.Equal(expected, labels(complement));
            Naivebayes.ApplyBernoulli(binary, "ID", "class", binaryTest, false, out string bernoulli);
            Assert.Equal(expected, labels(bernoulli));
            Naivebayes.ApplyMultinomial(frequencies, "ID", "class", frequenciesTest, false, out string multinomial);
            Assert.Equal(expected, labels(multinomial));

            Randomforest.Apply(weights, "ID", "class", 15, weightsTest, out string forest, out string forestError);
            Assert.Equal(expected, labels(forest));
            Assert.Equal("0.000", forestError);

            SVM.Apply(weights, "ID", "class", weightsTest, out string svm, out string evaluation, out string svmError);
            Assert.Equal(expected, labels(svm));
            Assert.Equal("0.000", svmError);
            string[] probabilities = evaluation.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("ID\tclass\tLog-likelihood\tProbability", probabilities[0]);
            double sportProbability = double.Parse(probabilities.Single(l => l.StartsWith("9\tsport\t")).Split('\t')[3], System.Globalization.CultureInfo.InvariantCulture);
            Assert.True(sportProbability > 0.5, evaluation);
        }
    }
}
