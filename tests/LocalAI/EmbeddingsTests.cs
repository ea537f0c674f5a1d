/*
 * Checks the embedding functions against the model files under StandInModelFolder.ResourcesPath.
 * It covers E5 vectors returned as space-separated strings, a top-1 similarity search over six
 * short texts, and the errors raised for an unknown model name and for an overlong text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using global::LocalAI;
using Xunit;

namespace TexMiLAB.Tests.LocalAI
{
    public class EmbeddingsTests
    {
        /// <summary>
        /// Turns one vector string back into floats by splitting on single spaces and reading each
        /// number in the current culture, so the parsed values are right only if the vectors use
        /// that culture's decimal separator.
        /// </summary>
        private static float[] parse(string vector)
        {
            return vector.Split(' ').Select(v => float.Parse(v, CultureInfo.CurrentCulture)).ToArray();
        }

        [Fact]
        public void GenerateEmbedding_E5GivesUnitVectorsThatFollowTheWords()
        {
            string res = StandInModelFolder.ResourcesPath;

            Embeddings.GenerateEmbedding(new[] { "the cat eats fish", "the cat eats fish", "my friend lives in Madrid" }, "E5", res,
                out string[] vectors);

            Assert.Equal(3, vectors.Length);
            float[] first = parse(vectors[0]);
            Assert.Equal(32, first.Length);                                   // multilingual-e5-base's stand-in
            Assert.Equal(1.0, Math.Sqrt(first.Sum(v => (double)v * v)), 3);   // mean pooled, then L2-normalised
            // The first two texts are identical, so their vector strings must match exactly, while
            // the third text must give a different string.
            Assert.Equal(vectors[0], vectors[1]);
            Assert.NotEqual(vectors[0], vectors[2]);
        }

        [Fact]
        public void GetMostSimilar_PreScreensWithE5ThenReranksWithBge()
        {
            string[] texts =
            {
                "the dog drinks water", "the house is big", "my friend lives in Madrid",
                "the cat eats fish", "the weather today", "people in London"
            };

            // k = 1 pre-screens 4 of the 6 texts with e5, then the reranker orders them.
            Embeddings.GetMostSimilar(texts, "which cat eats fish", 1, "small", StandInModelFolder.ResourcesPath,
                out List<Tuple<int, double>> result);

            Assert.Single(result);
            // Index 3 is "the cat eats fish", the text closest to the query, and its score must
            // lie between 0.5 and 1.
            Assert.Equal(3, result[0].Item1);
            Assert.InRange(result[0].Item2, 0.5, 1.0);
        }

        [Fact]
        public void GenerateEmbedding_RejectsUnknownModelsAndLongTexts()
        {
            string res = StandInModelFolder.ResourcesPath;
            // 251 repetitions of "word" give exactly one word over the 250-word limit.
            string longText = string.Join(" ", Enumerable.Repeat("word", 251));

            var model = Assert.Throws<ArgumentException>(() => Embeddings.GenerateEmbedding(new[] { "text" }, "huge", res, out string[] v));
            Assert.Equal("Invalid model type. Choose 'small', 'base', or 'large'.", model.Message);
            var length = Assert.Throws<ArgumentException>(() => Embeddings.GenerateEmbedding(new[] { "ok", longText }, "base", res, out string[] v));
            // The index in the message counts from zero: "ok" is #0 and the long text, second in
            // the array, is #1.
            Assert.Equal("The input text #1 should not be longer than 250 words.", length.Message);
        }
    }
}
