/*
 * Runs twelve lexico-grammatical feature extractors and a Spanish passive-with-se detector, each
 * on raw text plus its POS-tagged form. The first test builds an ngram→synset map from unigram
 * frequencies and WordNet synsets, which the emotion, sentiment and process extractors take. It
 * then runs every extractor, parses each output into a marker/type/frequency/quotation table, and
 * indexes rows by "feature:marker". Tagged must list the same tokens as Docs, in order, and
 * resources come from NlpResources.Path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENRENIA.data;
using Xunit;
using Nlp = RENRENIA.corpus.preprocessing.NLP;

namespace TexMiLAB.Tests.NLP
{
    public class FeatureContextTests
    {
        // Three paragraphs and their POS tagging as the Lexico-grammatical features tool gets it (token/lemma/xpos, lower-cased tags)
        internal static readonly string[] Docs =
        {
            "The report was written by the government. People can not believe it.\n" +
            "The children love the new house and the children are very happy. The house will change their lives.\n" +
            "The war was a terrible crisis for two cities, but the peace has come."
        };

        /// <summary>
        /// Docs is a single string of three '\n'-separated paragraphs, and Tagged holds them as one
        /// token/lemma/tag stream.
        /// </summary>
        internal static readonly List<string> Tagged = new List<string>
        {
            "The/the/dt report/report/nn was/be/vbd written/write/vbn by/by/in the/the/dt government/government/nn ././. " +
            "People/people/nns can/can/md not/not/rb believe/believe/vb it/it/prp ././. " +
            "The/the/dt children/child/nns love/love/vbp the/the/dt new/new/jj house/house/nn and/and/cc the/the/dt children/child/nns " +
            "are/be/vbp very/very/rb happy/happy/jj ././. The/the/dt house/house/nn will/will/md change/change/vb their/their/prp$ lives/life/nns ././. " +
            "The/the/dt war/war/nn was/be/vbd a/a/dt terrible/terrible/jj crisis/crisis/nn for/for/in two/two/cd cities/city/nns ,/,/, " +
            "but/but/cc the/the/dt peace/peace/nn has/have/vbz come/come/vbn ././."
        };

        [Fact]
        public void FindsTheTwelveLexicoGrammaticalFeaturesWithTheirQuotations()
        {
            string resources = NlpResources.Path;
            string[] docs = Docs;
            List<string> tagged = Tagged;
            // Synsets of the keywords, as the tool links them
            Nlp.GetNgrams(docs, "eng", "unigram", resources + "others\\words\\eng_functional.txt", null, resources, out Dictionary<int, Dictionary<string, double>> corpus);
            Nlp.GetNgramWeights(corpus, "eng", "unigram", "frequency", 1, resources, out Dictionary<string, double> weights);
            DataTable ngrams = new DataTable();
            ngrams.Columns.Add("ngram", typeof(string));
            ngrams.Columns.Add("score", typeof(double));
            foreach (var weight in weights) ngrams.Rows.Add(weight.Key, weight.Value);
            Nlp.GetWordNetSynsets(docs, "eng", ngrams, 500, resources, out DataTable synsets);
            // ToDictionary throws on a duplicate ngram, so the synset table must hold one row per
            // ngram.
            var ngramToSynset = synsets.Rows.Cast<DataRow>().ToDictionary(r => r["ngram"].ToString(), r => r["synset"].ToString());

            // Delegates defer each extractor until the loop; some take no tagged text or synsets.
            var features = new Dictionary<string, Func<string>>
            {
                { "Emotion", () => { Nlp.GetEmotionsContext(docs, tagged, ngramToSynset, "eng", resources, out string output); return output; } },
                { "Evaluative lexis", () => { Nlp.GetSentimentsContext(docs, tagged, ngramToSynset, "eng", resources, out string output); return output; } },
                { "Intensifier", () => { Nlp.GetIntensifiersContext(docs, tagged, "eng", out string output); return output; } },
                { "Lexical repetition", () => { Nlp.GetLexicalRepetitionsContext(docs, tagged, "eng", out string output); return output; } },
                { "Modality", () => { Nlp.GetModalityContext(docs, tagged, "eng", resources, out string output); return output; } },
                { "Negation", () => { Nlp.GetNegationContext(docs, tagged, "eng", resources, out string output); return output; } },
                { "Nominalisation", () => { Nlp.GetNominalisationsContext(docs, "eng", resources, out string output); return output; } },
                { "Numeral", () => { Nlp.GetNumeralsContext(docs, "eng", out string output); return output; } },
                { "Pronoun", () => { Nlp.GetPronounsContext(docs, "eng", out string output); return output; } },
                { "Type of process", () => { Nlp.GetVerbProcessesContext(docs, tagged, ngramToSynset, "eng", resources, out string output); return output; } },
                { "Tense", () => { Nlp.GetTenseContext(docs, tagged, "eng", out string output); return output; } },
                { "Voice", () => { Nlp.GetVoiceContext(docs, tagged, "eng", out string output); return output; } }
            };
            var rows = new Dictionary<string, string[]>();
            foreach (var feature in features)
            {
                DataMisc.ConvertCSVToTable(feature.Value(), out DataTable table);
                Assert.Equal(new[] { "marker", "type", "frequency", "quotation" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
                // ItemArray.Skip(1) drops the marker and leaves {type, frequency, quotation}. A
                // repeated feature:marker key would keep the last row.
                foreach (DataRow row in table.Rows) rows[feature.Key + ":" + row["marker"]] = row.ItemArray.Skip(1).Select(v => v.ToString()).ToArray();
            }

            // The quotation is the whole sentence in which the marker occurs.
            const string second = "The children love the new house and the children are very happy.";
            Assert.Equal(new[] { "emotion-negative: fear", "1", "The war was a terrible crisis for two cities, but the peace has come." }, rows["Emotion:crisis"]);
            Assert.Equal(new[] { "emotion-positive: joy", "1", second }, rows["Emotion:happy"]);
            Assert.Equal(new[] { "sentiment-positive", "1", "The war was a terrible crisis for two cities, but the peace has come." }, rows["Evaluative lexis:peace"]);
            Assert.Equal(new[] { "intensifier", "1", second }, rows["Intensifier:very"]);
            Assert.Equal("repetition", rows["Lexical repetition:children children"][0]);
            Assert.Equal(new[] { "modality-possibility", "1", "People can not believe it." }, rows["Modality:can"]);
            Assert.Equal(new[] { "modality-prediction", "1", "The house will change their lives." }, rows["Modality:will"]);
            Assert.Equal(new[] { "negation-particle", "1", "People can not believe it." }, rows["Negation:not"]);
            Assert.Equal(new[] { "nominalisation", "1", "The report was written by the government." }, rows["Nominalisation:government"]);
            Assert.Equal("numeral", rows["Numeral:two"][0]);
            Assert.Equal("pronoun-third_person_plural", rows["Pronoun:their"][0]);
            Assert.Equal(new[] { "process-mental-cognition", "1", "People can not believe it." }, rows["Type of process:believe"]);
            Assert.Equal("tense-present_perfect", rows["Tense:has come"][0]);
            Assert.Equal("tense-future_simple", rows["Tense:will change"][0]);
            // "was" occurs twice ("report was written", "war was"), so its frequency is "2".
            Assert.Equal("2", rows["Tense:was"][1]);
            Assert.Equal(new[] { "voice-passive", "1", "The report was written by the government." }, rows["Voice:was written"]);
        }

        [Fact]
        public void FindsSpanishPassivesWithSe()
        {
            string[] docs = { "Se construyeron casas nuevas." };
            var tagged = new List<string> { "Se/se/p0300000 construyeron/construir/vmis3p0 casas/casa/ncfp000 nuevas/nuevo/aq0fp00 ././fp" };

            Nlp.GetVoiceContext(docs, tagged, "spa", out string voice);

            // The marker is lower-cased while the quotation keeps its case, and the output has no
            // trailing newline.
            Assert.Equal("marker\ttype\tfrequency\tquotation" + Environment.NewLine + "se construyeron\tvoice-passive_refleja\t1\tSe construyeron casas nuevas.", voice);
        }
    }
}
