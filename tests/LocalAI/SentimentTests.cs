/*
 * Checks the Sentiment class in the same load-then-analyse order as the emotion tests. The English
 * model uses a Tokenizer, and the Spanish one uses vocabulary and pair-rank tables. The tests also
 * pin the exact ArgumentException messages LoadModel gives for a wrong language or model.
 */
using System;
using System.Collections.Generic;
using global::LocalAI;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.Tokenizers;
using Xunit;

namespace TexMiLAB.Tests.LocalAI
{
    public class SentimentTests
    {
        private static readonly string NL = Environment.NewLine;

        [Fact]
        public void Analyse_EnglishTwitterRoberta()
        {
            const string model = "twitter-roberta-base-sentiment-latest";
            Sentiment.LoadModel(model, "eng", StandInModelFolder.ResourcesPath, out InferenceSession session, out Tokenizer tokenizer);

            // a text longer than the model's 512 positions is cut to them
            string longText = string.Join(" ", System.Linq.Enumerable.Repeat("I hate the rain.", 150));
            Sentiment.Analyse(new[] { "I love this movie, it is great!", "", "I hate the rain.", "The dog runs.", longText }, model, "eng", false,
                session, tokenizer, out string result);

            Assert.Equal("ID\tsentiment" + NL + "1\tpositive" + NL + "2\tnegative" + NL + "3\tneutral" + NL + "4\tnegative" + NL, result);
        }

        [Fact]
        public void Analyse_SpanishRobertuitoWithDetails()
        {
            const string model = "robertuito-sentiment-analysis";
            Sentiment.LoadModel(model, "spa", StandInModelFolder.ResourcesPath, out InferenceSession session,
                out Dictionary<string, int> vocab, out Dictionary<(string, string), int> mergeRanks);

            // a text longer than the model's 128 positions is cut to them
            string longText = string.Join(" ", System.Linq.Enumerable.Repeat("odio la lluvia", 100));
            // With details on, each row holds one probability per class in the order negative,
            // neutral, positive.
            Sentiment.Analyse(new[] { "¡¡¡Me ENCANTA, es geniaaaal!!!", "Odio la lluvia", longText }, model, "spa", true,
                session, vocab, mergeRanks, out string result);

            string[] lines = result.Split(new[] { NL }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("ID\tnegative\tneutral\tpositive", lines[0]);
            string[] first = lines[1].Split('\t');
            string[] second = lines[2].Split('\t');
            // first[3] is the positive score, which must exceed 0.9 despite the shouting, the
            // repeated letters and the stretched "geniaaaal".
            Assert.True(double.Parse(first[3], System.Globalization.CultureInfo.InvariantCulture) > 0.9, lines[1]);
            // second[1] is the negative score for "Odio la lluvia".
            Assert.True(double.Parse(second[1], System.Globalization.CultureInfo.InvariantCulture) > 0.9, lines[2]);
            Assert.StartsWith("3\t", lines[3]);
            // The long repeated text still gets row ID 3, and its negative score stays above 0.9
            // after truncation to 128 positions.
            Assert.True(double.Parse(lines[3].Split('\t')[1], System.Globalization.CultureInfo.InvariantCulture) > 0.9, lines[3]);
        }

        [Fact]
        public void LoadModel_ChecksLanguageAndModel()
        {
            string res = StandInModelFolder.ResourcesPath;
            // An English-only model name paired with "spa" fails on the language.
            var language = Assert.Throws<ArgumentException>(() =>
                Sentiment.LoadModel("twitter-roberta-base-sentiment-latest", "spa", res, out InferenceSession s, out Tokenizer t));
            Assert.Equal("Only an English model is allowed with this method.", language.Message);
            // The Spanish model name is refused by the Tokenizer overload even with "eng", so the
            // check covers the model as well as the language.
            var model = Assert.Throws<ArgumentException>(() =>
                Sentiment.LoadModel("robertuito-sentiment-analysis", "eng", res, out InferenceSession s, out Tokenizer t));
            Assert.Equal("This sentiment-analysis model is not allowed.", model.Message);
        }
    }
}
