/*
 * Checks language checking, guessing and filtering, and sentence splitting in English and Spanish,
 * with resources from NlpResources.Path. CheckLanguage with a code returns a yes/no answer, and
 * without one it returns the guessed code. SelectByLanguage filters a list, or the lines of one
 * string when given "multiple".
 */
using System.Collections.Generic;
using Xunit;
using Nlp = RENRENIA.corpus.preprocessing.NLP;

namespace TexMiLAB.Tests.NLP
{
    public class LanguageTests
    {
        private const string english = "The government announced a new plan for the people of the city.";
        private const string spanish = "El gobierno anunció un nuevo plan para la gente de la ciudad.";

        [Fact]
        public void ChecksGuessesAndFiltersDocumentsByLanguage()
        {
            string resources = NlpResources.Path;

            Nlp.CheckLanguage(english, "eng", resources, out bool isEnglish);
            Nlp.CheckLanguage(spanish, "eng", resources, out bool spanishIsEnglish);
            Nlp.CheckLanguage(spanish, resources, out string guessed);
            // Selected documents keep their input order.
            Nlp.SelectByLanguage(new[] { english, spanish, "Los niños van a la escuela cerca del río." }, "spa", resources, out List<string> selected);

            Assert.True(isEnglish);
            Assert.False(spanishIsEnglish);
            Assert.Equal("spa", guessed);
            Assert.Equal(new[] { spanish, "Los niños van a la escuela cerca del río." }, selected);
        }

        [Fact]
        public void SelectsLinesOfAMultipleInput()
        {
            // Each input line is judged alone, and each kept line is followed by
            // Environment.NewLine.
            Nlp.SelectByLanguage(english + "\n" + spanish + "\n", "eng", "multiple", NlpResources.Path, out string result);

            Assert.Equal(english + System.Environment.NewLine, result);
        }

        [Fact]
        public void SplitsSentencesInEnglishAndSpanish()
        {
            // "Mr." must not end a sentence, while '!' and '?' do.
            Nlp.SentenceSplitter("Mr. Smith went to Washington. He saw the river! Did he stay?", "eng", out string[] english);
            // This overload returns one string with a newline after each sentence, and the leading
            // '¿' stays with its sentence.
            Nlp.SentenceSplitter("¿Dónde está el señor García? Está en la casa.", "single", "spa", out string spanish);

            Assert.Equal(new[] { "Mr. Smith went to Washington.", "He saw the river!", "Did he stay?" }, english);
            Assert.Equal("¿Dónde está el señor García?" + System.Environment.NewLine + "Está en la casa." + System.Environment.NewLine, spanish);
        }
    }
}
