/*
 * Checks n-gram extraction and weighting in the NLP class on three short English documents, and
 * checks the concordancer. GetNgrams first gives counts for each document, keyed by document
 * index, and GetNgramWeights reduces these to a corpus-wide ranking. The other GetNgrams overload
 * does both steps at once with tf-idf or YAKE. checkSettings validates language, n-gram size,
 * measure and threshold, and rejects tf-idf for a single document. The idf and norm helpers
 * rebuild the expected tf-idf score of "river" by hand.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENRENIA.corpus.preprocessing.concordance;
using Xunit;
using Nlp = RENRENIA.corpus.preprocessing.NLP;

namespace TexMiLAB.Tests.NLP
{
    public class NgramTests
    {
        private static readonly string[] docs =
        {
            "The river bank was full of water. The river was calm.",
            "The bank gave a loan. The bank wanted money.",
            "The government built a new house near the river."
        };

        [Fact]
        public void ExtractsNgramsAndWeighsThemByFrequencyTfidfAndYake()
        {
            string resources = NlpResources.Path;
            string stoplist = resources + "others\\words\\eng_functional.txt";

            // This passes with three documents, frequency as the measure and threshold 2.
            Nlp.checkSettings(docs, "eng", "unigram", "frequency", 2);
            Nlp.GetNgrams(docs, "eng", "unigram", stoplist, null, resources, out Dictionary<int, Dictionary<string, double>> unigrams);
            // Threshold 2 keeps only unigrams counted at least twice over all documents, and
            // "water", seen once, is dropped.
            Nlp.GetNgramWeights(unigrams, "eng", "unigram", "frequency", 2, resources, out Dictionary<string, double> frequent);
            Nlp.GetNgrams(docs, "eng", "bigram", stoplist, null, resources, out Dictionary<int, Dictionary<string, double>> bigrams);
            Nlp.GetNgrams(docs, "eng", "unigram", "tfidf", 0, stoplist, null, resources, out Dictionary<string, double> tfidf);
            Nlp.GetNgrams(docs, "eng", "unigram", "yake", 0, stoplist, null, resources, out Dictionary<string, double> yake);

            Assert.Equal(new[] { 0, 1, 2 }, unigrams.Keys.ToArray());
            Assert.Equal(2, unigrams[0]["river"]);
            Assert.False(unigrams[0].ContainsKey("the"));
            // river: 3 times, bank: 3 times, nothing else twice
            Assert.Equal(new Dictionary<string, double> { { "bank", 3 }, { "river", 3 } }, frequent);
            Assert.Contains("river bank", bigrams[0].Keys);
            // Bigrams are expected only from adjacent content words: "river bank" is kept and
            // "bank was" is not.
            Assert.DoesNotContain("bank was", bigrams[0].Keys);
            // tf-idf: the mean of the normalised tf*idf of each document; "river" (twice in one document) comes first
            Assert.Equal(new[] { "river", "bank" }, tfidf.Keys.Take(2).ToArray());
            // Document 0 weighs river 2·idf(3,2) against bank, full, water and calm, and document
            // 2 weighs river idf(3,2) against five terms that occur only there. Document 1 adds 0.
            // With idf(3,2) ≈ 1.585 and idf(3,1) ≈ 2.585, this gives (3.170/5.710 + 1.585/5.994)/3
            // ≈ (0.555 + 0.264)/3 ≈ 0.273.
            Assert.Equal(System.Math.Round((2 * idf(3, 2) / norm(2 * idf(3, 2), idf(3, 2), idf(3, 1), idf(3, 1), idf(3, 1))
                + idf(3, 2) / norm(idf(3, 2), idf(3, 1), idf(3, 1), idf(3, 1), idf(3, 1), idf(3, 1))) / 3, 5), tfidf["river"]);
            // The values must already be in descending order, so the dictionary's enumeration
            // order carries the ranking.
            Assert.Equal(tfidf.Values.OrderByDescending(v => v), tfidf.Values);
            // YAKE: normalised to [0,1], the best keyword scores 1
            Assert.Equal(1.0, yake.Values.First());
            Assert.True(yake.Values.All(v => v >= 0 && v <= 1));
        }

        /// <summary>
        /// This is smoothed idf with a base-2 log. For three documents, a term in two of them gives
        /// log2(1.5)+1 ≈ 1.585, and a term in one gives log2(3)+1 ≈ 2.585.
        /// </summary>
        private static double idf(int docs, int docFrequency) => System.Math.Log((double)docs / docFrequency, 2) + 1;

        /// <summary>
        /// This is the Euclidean length of one document's weight vector, and dividing a weight by
        /// it gives the normalised tf*idf.
        /// </summary>
        private static double norm(params double[] weights) => System.Math.Sqrt(weights.Sum(w => w * w));

        [Fact]
        public void RejectsMeasuresThatNeedACollectionForOneDocument()
        {
            // tf-idf needs document frequencies across a collection, so a single document is
            // expected to throw.
            Assert.Throws<System.ArgumentException>(() => Nlp.checkSettings(new[] { docs[0] }, "eng", "unigram", "tfidf", 0.5));
        }

        [Fact]
        public void FindsConcordancesOfAQueryInEachDocument()
        {
            // The table gets one row per hit, with the document named by its one-based position.
            // docs[0] holds bank once, docs[1] twice and docs[2] not at all, which gives 1.txt,
            // 2.txt, 2.txt.
            Nlp.GetConcordances("bank", docs, 10, true, out DataTable table);
            // KWIC takes one text directly, and Concordancer returns one Line per hit, with the
            // query as Center.
            List<Line> lines = new KWIC(docs[1], 10, 5).Concordancer("loan");

            Assert.Equal(3, table.Rows.Count);
            Assert.Equal(new[] { "1.txt", "2.txt", "2.txt" }, table.Rows.Cast<DataRow>().Select(r => r["Doc"].ToString()).ToArray());
            Assert.Equal("bank", table.Rows[0]["Target"].ToString());
            Assert.EndsWith("river", table.Rows[0]["LContext"].ToString().Trim());
            Assert.Single(lines);
            Assert.Equal("loan", lines[0].Center);
        }
    }
}
