/*
 * Runs PLSA, LDA and LSA on a small document-term table whose two sets of documents share no
 * words, and checks the text tables each model writes. Results are tab-separated strings. The
 * helpers turn them back into tables where a test needs to read values, and BestTopics picks each
 * document's strongest topic as the hard clustering does.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using RENRENIA.data;
using RENRENIA.mining.topicmodel;
using Xunit;

namespace TexMiLAB.Tests.Mining
{
    public class TopicModelTests
    {
        // Documents d1-d4 use the words of one subject, d5-d8 those of another
        private static DataTable ReadDocumentTermMatrix()
        {
            string[] rows =
            {
                "doc\tgoal\tmatch\tteam\tvote\tparty\telection",
                "d1\t3\t2\t4\t0\t0\t0", "d2\t2\t4\t3\t0\t0\t0", "d3\t4\t3\t2\t0\t0\t0", "d4\t3\t3\t3\t0\t0\t0",
                "d5\t0\t0\t0\t3\t4\t2", "d6\t0\t0\t0\t4\t2\t3", "d7\t0\t0\t0\t2\t3\t4", "d8\t0\t0\t0\t3\t3\t3"
            };
            // The rows are written to a file and read back, so the dataset arrives the way
            // Files.ReadDataTable builds it from disk.
            string file = Path.Combine(TestFolder.Create(), "dtm.csv");
            File.WriteAllLines(file, rows);
            Files.ReadDataTable(file, out DataTable dataset);
            return dataset;
        }

        // As the Clustering form does for a hard clustering
        private static Dictionary<string, string> BestTopics(string docTopicMatrix)
        {
            // The document-topic text is parsed into a table before each document's most probable
            // topic is picked.
            DataMisc.ConvertCSVToTable(docTopicMatrix, out DataTable table);
            TopicModel.GetBestTopicForDocs(table, out Dictionary<string, string> topics);
            return topics;
        }

        private static void AssertTwoSubjects(Dictionary<string, string> topics)
        {
            // Topic names can come out in either order, so only the grouping is checked: each
            // subject shares one topic, and the two subjects differ.
            Assert.Equal(8, topics.Count);
            Assert.Single(new[] { "d1", "d2", "d3", "d4" }.Select(d => topics[d]).Distinct());
            Assert.Single(new[] { "d5", "d6", "d7", "d8" }.Select(d => topics[d]).Distinct());
            Assert.NotEqual(topics["d1"], topics["d5"]);
        }

        [Fact]
        public void PlsaAndLdaFindTheTopicOfEachDocument()
        {
            DataTable dataset = ReadDocumentTermMatrix();

            // "doc" names the ID column, and 2 is the number of topics.
            PLSA.Apply(dataset, "doc", 2, out string plsaTopicNgram, out string plsaDocTopic, out string plsaProbability, out string plsaEvaluation);
            LDA.Apply(dataset, "doc", 2, out string ldaTopicNgram, out string ldaDocTopic, out string ldaProbability, out string ldaEvaluation);

            Assert.StartsWith("topic\tgoal\tmatch", plsaTopicNgram);
            Assert.StartsWith("doc\ttopic1\ttopic2", plsaDocTopic);
            Assert.StartsWith("perplexity\tcoherence\tcoherence-topic1", plsaEvaluation);
            AssertTwoSubjects(BestTopics(plsaDocTopic));
            // with one topic every document-word pair has the probability (9/72)(12/72) = 1/48, so the perplexity is 48
            PLSA.Apply(ReadDocumentTermMatrix(), "doc", 1, out string a, out string b, out string c, out string oneTopic);
            // The second line of the evaluation table starts with the perplexity, written with
            // five decimals.
            Assert.StartsWith("48.00000\t", oneTopic.Split('\n')[1]);

            // LDA starts from random topics (seeded by the clock) and now and then settles in one topic for all
            // documents, so only its distributions are checked here
            Assert.StartsWith("topic\tgoal\tmatch", ldaTopicNgram);
            Assert.StartsWith("perplexity\tcoherence", ldaEvaluation);
            DataMisc.ConvertCSVToTable(ldaTopicNgram, out DataTable topicNgram);
            DataMisc.ConvertCSVToTable(ldaDocTopic, out DataTable docTopic);
            // Skipping the label in column 0, every row of both tables must be a distribution
            // summing to 1 within three decimals.
            foreach (DataTable table in new[] { topicNgram, docTopic })
                foreach (DataRow row in table.Rows)
                    Assert.Equal(1.0, row.ItemArray.Skip(1).Sum(v => double.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture)), 3);
            Dictionary<string, string> ldaTopics = BestTopics(ldaDocTopic);
            Assert.Equal(8, ldaTopics.Count);
            // Whatever the split, each label must be one of the two topic column names.
            Assert.All(ldaTopics.Values, topic => Assert.Contains(topic, new[] { "topic1", "topic2" }));
        }

        [Fact]
        public void LsaFindsSimilarDocumentsAndNgrams()
        {
            DataTable dataset = ReadDocumentTermMatrix();

            // LSA keeps 2 dimensions. The similarity calls below take its text outputs and the
            // singular values.
            LSA.Apply(dataset, "doc", 2, out string variance, out string singularValues, out string termVectors, out string docVectors);
            LSA.GetSimilarityDocDocs("d1", docVectors, singularValues, out Dictionary<string, double> docs);
            LSA.GetSimilarityNgramNgrams("goal", termVectors, singularValues, out Dictionary<string, double> ngrams);
            LSA.GetSimilarityDocNgrams("d5", termVectors, docVectors, singularValues, out Dictionary<string, double> docNgrams);
            LSA.GetNewVectorsForBiplot(singularValues, termVectors, docVectors, out string newTerms, out string newDocs);

            Assert.Contains("dimension\teigenvalue\tvariance\tcumulative", variance);
            Assert.StartsWith("dimension1\tdimension2", singularValues);
            Assert.StartsWith("ngram\tdimension1\tdimension2", termVectors);
            // The test reads the first keys as the most similar ones, so d1 itself and the other
            // three documents of its subject must lead.
            Assert.Equal(new[] { "d1", "d2", "d3", "d4" }, docs.Keys.Take(4).OrderBy(d => d).ToArray());
            Assert.Equal(new[] { "goal", "match", "team" }, ngrams.Keys.Take(3).OrderBy(n => n).ToArray());
            // For d5, the nearest words must be the three words that only its own subject uses.
            Assert.Equal(new[] { "election", "party", "vote" }, docNgrams.Keys.Take(3).OrderBy(n => n).ToArray());
            // Seven lines: a header and one row for each of the six words.
            Assert.Equal(7, newTerms.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).Length);
            Assert.StartsWith("doc\tdimension1\tdimension2", newDocs);
        }

        [Fact]
        public void TopicModelsAcceptOnlyCounts()
        {
            DataTable dataset = ReadDocumentTermMatrix();
            // Making one column fractional is enough for PLSA to refuse the whole table with a
            // message that mentions "integer".
            foreach (DataRow row in dataset.Rows) row["election"] = "0.5";

            ArgumentException error = Assert.Throws<ArgumentException>(() =>
                PLSA.Apply(dataset, "doc", 2, out string a, out string b, out string c, out string d));
            Assert.Contains("integer", error.Message);
        }
    }
}
