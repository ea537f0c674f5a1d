/*
 * Checks the Emotion class end to end on the bundled models. Each test first loads a model with
 * LoadModel, then passes the session and the tokenizer data it returned to the matching Analyse
 * overload, and compares the tab-separated text it writes. English models come with a Tokenizer
 * object. The Spanish model comes with a vocabulary and a table of ranked string pairs instead.
 */
using System;
using System.Collections.Generic;
using global::LocalAI;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.Tokenizers;
using Xunit;

namespace TexMiLAB.Tests.LocalAI
{
    public class EmotionTests
    {
        private static readonly string NL = Environment.NewLine;

        [Theory]
        [InlineData("albert-base-v2-emotion")]
        [InlineData("bert-base-uncased-emotion")]
        [InlineData("distilbert-base-uncased-emotion")]
        [InlineData("roberta-base-emotion")]
        public void Analyse_English(string model)
        {
            // The theory runs once for each model name. All four English models must give the same
            // four labels.
            Emotion.LoadModel(model, "eng", StandInModelFolder.ResourcesPath, out InferenceSession session, out Tokenizer tokenizer);

            // a text longer than the model's 512 positions is cut to them
            string longText = string.Join(" ", System.Linq.Enumerable.Repeat("I am so sad.", 150));
            Emotion.Analyse(new[] { "I am so happy today!", "I am afraid of the dog.", "I hate the rain", longText }, model, "eng", false,
                session, tokenizer, out string result);

            // IDs are 1-based positions of the texts under an "ID" header. The fourth row shows
            // that the 150 repeated sentences still come out as sadness after being cut.
            Assert.Equal("ID\temotion" + NL + "1\tjoy" + NL + "2\tfear" + NL + "3\tanger" + NL + "4\tsadness" + NL, result);
        }

        [Fact]
        public void Analyse_SpanishRobertuito()
        {
            const string model = "robertuito-emotion-analysis";
            // This overload hands back the vocabulary and the rank of each string pair, and the
            // three-argument-list Analyse below needs both.
            Emotion.LoadModel(model, "spa", StandInModelFolder.ResourcesPath, out InferenceSession session,
                out Dictionary<string, int> vocab, out Dictionary<(string, string), int> mergeRanks);

            // a text longer than the model's 128 positions is cut to them
            string longText = string.Join(" ", System.Linq.Enumerable.Repeat("tengo miedo", 100));
            Emotion.Analyse(new[] { "Tengo miedo", "Estoy feliz hoy", "el gato come", longText }, model, "spa", false,
                session, vocab, mergeRanks, out string result);

            // "el gato come" carries no emotion, so it gets the "others" label. The cut-down
            // repetition of "tengo miedo" still reads as fear.
            Assert.Equal("ID\temotion" + NL + "1\tfear" + NL + "2\tjoy" + NL + "3\tothers" + NL + "4\tfear" + NL, result);
        }

        [Fact]
        public void Analyse_DetailsComeInTheFixedColumnOrder()
        {
            const string model = "robertuito-emotion-analysis";
            Emotion.LoadModel(model, "spa", StandInModelFolder.ResourcesPath, out InferenceSession session,
                out Dictionary<string, int> vocab, out Dictionary<(string, string), int> mergeRanks);

            // Passing true asks for one score column per emotion instead of a single label.
            Emotion.Analyse(new[] { "Tengo miedo" }, model, "spa", true, session, vocab, mergeRanks, out string result);

            // Splitting on both the platform newline and "\n", then trimming '\r', makes the
            // checks hold whichever line break the output uses.
            string[] lines = result.Split(new[] { NL, "\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("ID\tanger\tdisgust\tfear\tjoy\tsadness\tsurprise\tothers", lines[0].TrimEnd('\r'));
            string[] values = lines[1].Split('\t');
            Assert.Equal("1", values[0]);
            // Column 3 is fear (0 = ID, 1 = anger, 2 = disgust), and it must dominate for "Tengo
            // miedo".
            Assert.True(double.Parse(values[3], System.Globalization.CultureInfo.InvariantCulture) > 0.8, lines[1]);
        }
    }
}
