/*
 * Checks the semantic tools of the NLP class: tagging weighted keywords with synset, group,
 * concept, sentiment and emotion, choosing a word's sense from its sentence, and scoring document
 * polarity. The keyword test builds its input table from GetNgrams and GetNgramWeights, so its
 * ngram and score columns come from the same frequency counts. Sense disambiguation needs
 * LoadWSDdata first, and its context and tagger are passed to each WordSenseDisambiguate call.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using Nlp = RENRENIA.corpus.preprocessing.NLP;

namespace TexMiLAB.Tests.NLP
{
    public class SemanticTests
    {
        [Fact]
        public void TagsKeywordsWithSynsetsGroupsConceptsSentimentsAndEmotions()
        {
            string resources = NlpResources.Path;
            string[] docs = { "The government announced a plan to end the crisis.", "The bank gave a loan and people deposited money in the bank." };
            Nlp.GetNgrams(docs, "eng", "unigram", resources + "others\\words\\eng_functional.txt", null, resources, out Dictionary<int, Dictionary<string, double>> corpus);
            // Threshold 1 keeps every unigram left after the stoplist, and bank scores 2 because
            // it occurs twice in the second document.
            Nlp.GetNgramWeights(corpus, "eng", "unigram", "frequency", 1, resources, out Dictionary<string, double> weights);
            DataTable ngrams = new DataTable();
            ngrams.Columns.Add("ngram");
            ngrams.Columns.Add("score");
            foreach (var weight in weights) ngrams.Rows.Add(weight.Key, weight.Value);

            Nlp.GetSemanticAnalysis(docs, "eng", ngrams, 500, resources, out DataTable result);

            // ToDictionary throws on a repeated key, so each n-gram must appear in only one result
            // row.
            var rows = result.Rows.Cast<DataRow>().ToDictionary(r => r["ngram"].ToString(), r => r.ItemArray.Select(v => v.ToString()).ToArray());
            // ngram, score, synset, group, concept, sentiment, emotion
            Assert.Equal(new[] { "bank", "2", "108420278", "group", "FinancialOrganization", "neutral", "neutral" }, rows["bank"]);
            Assert.Equal(new[] { "crisis", "1", "114213199", "state", "StateOfMind", "negative", "negative: fear" }, rows["crisis"]);
            // Index 3 is the group column, so "announced" is placed in verbal-communication.
            Assert.Equal("verbal-communication", rows["announced"][3]);
            Assert.False(rows.ContainsKey("end"));
        }

        [Fact]
        public void DisambiguatesTheSenseOfAWordByItsContext()
        {
            string resources = NlpResources.Path;
            // The context and tagger are loaded once and shared by both calls below.
            Nlp.LoadWSDdata("eng", resources, out Nlp.SyntagRankDataContext context, out var tagger);

            Nlp.WordSenseDisambiguate("We walked along the river bank near the water.", "eng", context, tagger, resources, out string river);
            Nlp.WordSenseDisambiguate("The bank gave him a loan of money.", "eng", context, tagger, resources, out string money);

            // The same token gets different synsets from its neighbours: 109213565 beside river
            // and water, and 108420278 beside loan and money. 108420278 is the synset the keyword
            // test gave "bank".
            Assert.Contains("bank\tbank\t109213565", river);
            Assert.Contains("bank\tbank\t108420278", money);
            Assert.StartsWith("id\ttoken\tlemma\tsynset", river);
        }
    

        [Fact]
        public void ScoresThePolarityOfDocuments()
        {
            // The three documents give a clear positive, a negative that includes "not good", and
            // a sentence with no sentiment words.
            Nlp.GetPolarity(new[] { "The children are very happy and we love the house.", "It was not good, it was a terrible crisis.", "The river is near the city." }, out DataTable polarity);

            double compound(int row) => double.Parse(polarity.Rows[row]["compound"].ToString());
            Assert.Equal(new[] { "doc", "positive", "negative", "neutral", "compound" }, polarity.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.True(compound(0) > 0.5);
            Assert.True(compound(1) < -0.5);
            // The sentence with no sentiment words gets compound 0 and neutral 1.
            Assert.Equal(0, compound(2));
            Assert.Equal("1", polarity.Rows[2]["neutral"].ToString());
        }
    }
}
