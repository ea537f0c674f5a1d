using System;
using global::LocalAI;
using Microsoft.ML.OnnxRuntime;
using Xunit;

namespace TexMiLAB.Tests.LocalAI
{
    public class TranslationTests
    {
        [Fact]
        public void Translate_EnglishToSpanishAndBack()
        {
            string res = StandInModelFolder.ResourcesPath;
            // The text spans two lines. The expected output keeps the line break and the per-line
            // content in place in both directions.
            string english = "the cat eats fish." + Environment.NewLine + "my friend lives in Madrid";

            Translation.LoadTranslationModel("eng", "spa", res, out InferenceSession encoder, out InferenceSession decoder,
                out Translation.MarianTokenizer tokenizer);
            Translation.Translate(english, encoder, decoder, tokenizer, out string spanish);
            Assert.Equal("el gato come pescado." + Environment.NewLine + "mi amigo vive en Madrid", spanish);

            Translation.LoadTranslationModel("spa", "eng", res, out encoder, out decoder, out tokenizer);
            Translation.Translate(spanish, encoder, decoder, tokenizer, out string back);
            Assert.Equal(english, back);
        }

        [Fact]
        public void Translation_ChecksLanguagesAndLength()
        {
            string res = StandInModelFolder.ResourcesPath;
            var pair = Assert.Throws<ArgumentException>(() =>
                Translation.LoadTranslationModel("eng", "fra", res, out InferenceSession e, out InferenceSession d, out Translation.MarianTokenizer t));
            Assert.Equal("Please, select the right source and target languages (i.e. eng, spa).", pair.Message);
            var length = Assert.Throws<ArgumentException>(() =>
                Translation.Translate(new string('a', 1501), null, null, null, out string r));
            Assert.Equal("The text is longer than 1,500 characters. You should split it.", length.Message);
        }
    }
}
