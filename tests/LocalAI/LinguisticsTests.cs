/*
 * Exercises the named-entity and part-of-speech functions of Linguistics on the model files under
 * StandInModelFolder.ResourcesPath. The entity tests cover grouping by line within one text,
 * frequency counts across several texts and the 1,500-character limit. The tagging tests first
 * write small lemma and frequency tables and a Spanish function-word list into the same resources
 * folder, then check English word/lemma/tag output and a Spanish table of word counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using global::LocalAI;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.Tokenizers;
using Xunit;

namespace TexMiLAB.Tests.LocalAI
{
    public class LinguisticsTests
    {
        /// <summary>
        /// Loads the English NER model into the out parameters and returns the resources path,
        /// which the callers here do not use.
        /// </summary>
        private static string nerResources(out InferenceSession session, out Tokenizer tokenizer, out Dictionary<int, string> labelMap)
        {
            string res = StandInModelFolder.ResourcesPath;
            Linguistics.LoadNerModel("eng", res, out session, out tokenizer, out labelMap);
            return res;
        }

        [Fact]
        public void RecognizeNamedEntities_MergesBioTagsPerDocument()
        {
            nerResources(out InferenceSession session, out Tokenizer tokenizer, out Dictionary<int, string> labelMap);

            // In "multiple" mode each line of the text is a separate document, so the two lines
            // become keys 1 and 2.
            Linguistics.RecognizeNamedEntities("John Smith works for Microsoft in Madrid." + Environment.NewLine + "María López vive en London",
                "multiple", session, tokenizer, labelMap, out Dictionary<int, List<Tuple<string, string>>> entities);

            Assert.Equal(new[] { 1, 2 }, entities.Keys.ToArray());
            // Neighbouring tokens of one entity, such as John and Smith, come back merged into one
            // name with one type, and entities keep their order in the text.
            Assert.Equal(new[] { Tuple.Create("John Smith", "PER"), Tuple.Create("Microsoft", "ORG"), Tuple.Create("Madrid", "LOC") },
                entities[1]);
            Assert.Equal(new[] { Tuple.Create("María López", "PER"), Tuple.Create("London", "LOC") }, entities[2]);
        }

        [Fact]
        public void RecognizeNamedEntities_CountsEntitiesOverTexts()
        {
            nerResources(out InferenceSession session, out Tokenizer tokenizer, out Dictionary<int, string> labelMap);

            Linguistics.RecognizeNamedEntities(new[] { "Google in London", "John Smith and Google" }, session, tokenizer, labelMap,
                out DataTable table);

            Assert.Equal(new[] { "entity", "type", "frequency" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            // Google appears in both texts, so it comes first with frequency 2; London and John
            // Smith occur once each and follow in the order they first appear.
            Assert.Equal(new[] { "Google|ORG|2", "London|LOC|1", "John Smith|PER|1" },
                table.Rows.Cast<DataRow>().Select(r => r["entity"] + "|" + r["type"] + "|" + r["frequency"]).ToArray());
        }

        [Fact]
        public void RecognizeNamedEntities_SingleTextIsLimitedTo1500Characters()
        {
            nerResources(out InferenceSession session, out Tokenizer tokenizer, out Dictionary<int, string> labelMap);

            // 1,501 characters is one over the limit that "single" mode allows.
            var error = Assert.Throws<ArgumentException>(() => Linguistics.RecognizeNamedEntities(new string('a', 1501), "single",
                session, tokenizer, labelMap, out Dictionary<int, List<Tuple<string, string>>> entities));
            Assert.Equal("The text is longer than 1,500 characters. You should split it.", error.Message);
        }

        /// <summary>The lemmatizer's tables (word/lemma/cat and lemma/cat/freq) and the Spanish function words.</summary>
        private static string posResources(string language)
        {
            string res = StandInModelFolder.ResourcesPath;
            Directory.CreateDirectory(Path.Combine(res, "datasets", "morpho"));
            Directory.CreateDirectory(Path.Combine(res, "datasets", "frequency"));
            Directory.CreateDirectory(Path.Combine(res, "others", "words"));
            // The tables are tab-separated with a header row, and fish is listed as both noun and
            // verb, with the noun reading far more frequent.
            File.WriteAllLines(Path.Combine(res, "datasets", "morpho", "eng_morpho.csv"),
                new[] { "word\tlemma\tcat", "The\tthe\td", "cat\tcat\tn", "eats\teat\tv", "fish\tfish\tn", "fish\tfish\tv" });
            File.WriteAllLines(Path.Combine(res, "datasets", "frequency", "eng_lemma_freq.csv"),
                new[] { "lemma\tcat\tfreq", "the\td\t100", "cat\tn\t10", "eat\tv\t20", "fish\tn\t5", "fish\tv\t1" });
            // come is listed both as the verb comer and as the noun come, and only comer has an
            // entry in the frequency table.
            File.WriteAllLines(Path.Combine(res, "datasets", "morpho", "spa_morpho.csv"),
                new[] { "word\tlemma\tcat", "El\tel\td", "gato\tgato\tn", "come\tcomer\tv", "come\tcome\tn", "pescado\tpescado\tn", "perro\tperro\tn" });
            File.WriteAllLines(Path.Combine(res, "datasets", "frequency", "spa_lemma_freq.csv"),
                new[] { "lemma\tcat\tfreq", "el\td\t100", "gato\tn\t10", "comer\tv\t20", "pescado\tn\t5", "perro\tn\t8" });
            // el is listed as a function word, which is why El is absent from the Spanish word
            // table.
            File.WriteAllLines(Path.Combine(res, "others", "words", "spa_functional.txt"), new[] { "el", "la", "y", "en" });
            return res;
        }

        [Fact]
        public void TagPOS_EnglishWordLemmaTag()
        {
            string res = posResources("eng");
            Linguistics.LoadPosModel("eng", res, out InferenceSession session, out Tokenizer tokenizer);

            Linguistics.TagPOS("The cat eats fish.", "eng", "single", session, tokenizer, res, out string tagged);

            // The output is one line per text holding space-separated word/lemma/tag triples, with
            // the full stop used as its own lemma and tag and the platform newline at the end.
            Assert.Equal("The/the/dt cat/cat/nn eats/eat/vbz fish/fish/nn ././." + Environment.NewLine, tagged);
        }

        [Fact]
        public void TagPOS_SpanishWordTableWithoutFunctionWords()
        {
            string res = posResources("spa");
            Linguistics.LoadPosModel("spa", res, out InferenceSession session, out Tokenizer tokenizer);

            // Given an array of texts and true, TagPOS returns a table with one row per distinct
            // word instead of tagged text.
            Linguistics.TagPOS(new[] { "El gato come pescado.", "El perro come." }, "spa", true, session, tokenizer, res, out DataTable words);

            // come occurs in both sentences, so it leads with frequency 2 and the lemma comer, the
            // verb reading that matches its vmi tag. The nouns follow in the order they first
            // appear, and neither El nor the full stops get a row.
            Assert.Equal(new[] { "come|comer|vmi|2", "gato|gato|nc|1", "pescado|pescado|nc|1", "perro|perro|nc|1" },
                words.Rows.Cast<DataRow>().Select(r => r["word"] + "|" + r["lemma"] + "|" + r["pos"] + "|" + r["frequency"]).ToArray());
        }
    }
}
