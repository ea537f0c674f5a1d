/*
 * Checks the NLP lemmatizer and part-of-speech tagger against fixed English and Spanish sentences,
 * reading every model from the resources folder that NlpResources.Path finds. The first test runs
 * LemmatizeDocument twice on the same two documents: once to get rewritten texts, and once, with
 * the functional-word list, to get a lemma-frequency table. The second lemmatizes single Spanish
 * forms. The last loads a tagger once with LoadUPosModel and passes it to each TagUPOS call.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using Nlp = RENRENIA.corpus.preprocessing.NLP;

namespace TexMiLAB.Tests.NLP
{
    public class LemmatizationTests
    {
        [Fact]
        public void LemmatizesDocumentsToTextsAndToAFrequencyTable()
        {
            string resources = NlpResources.Path;
            string[] docs = { "The children saw the rivers.", "He said that the banks gave loans to the children." };

            // This overload returns each document with every word replaced by its lemma, while the
            // sentence's capital and final punctuation stay in place.
            Nlp.LemmatizeDocument(docs, "eng", resources, out List<string> lemmatized);
            // The extra path names the functional-word list, and lemmas on it, such as "the", are
            // kept out of the table.
            Nlp.LemmatizeDocument(docs, "eng", resources + "others\\words\\eng_functional.txt", resources, out DataTable lemmas);

            // "saw" is a form of "see" and of the noun "saw": the more frequent lemma wins
            Assert.Equal("The child see the river.", lemmatized[0]);
            Assert.Equal("He say that the bank give loan to the child.", lemmatized[1]);
            Assert.Equal(new[] { "lemma", "frequency" }, lemmas.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            // "child" comes from "children" once in each document, making it the only lemma
            // counted twice, and it is expected in the first row.
            Assert.Equal("child", lemmas.Rows[0]["lemma"].ToString());
            Assert.Equal("2", lemmas.Rows[0]["frequency"].ToString());
            Assert.DoesNotContain("the", lemmas.Rows.Cast<DataRow>().Select(r => r["lemma"].ToString()));
        }

        [Fact]
        public void LemmatizesSpanishWordsWithAttachedPronouns()
        {
            // "dámelo" has pronouns attached to the verb, and the expected lemma is the bare
            // infinitive "dar".
            Nlp.LemmatizeWord("dámelo", "spa", NlpResources.Path, out string lemma);
            Nlp.LemmatizeWord("dijeron", "spa", NlpResources.Path, out string said);

            Assert.Equal("dar", lemma);
            Assert.Equal("decir", said);
        }

        [Fact]
        public void TagsPartsOfSpeechWithTheLocalTagger()
        {
            string resources = NlpResources.Path;
            // The tagger is loaded once and reused by all three TagUPOS calls below.
            Nlp.LoadUPosModel("eng", resources, out var tagger);

            // The false flag gives the short form, with each token written as word/lemma/tag in
            // lowercase. The call further down passes true and also gets |feature=value pairs.
            Nlp.TagUPOS(new[] { "The children saw the river." }, false, tagger, out List<string> tagged);
            // This overload returns a word table with each content word once, in order of first
            // appearance, with its frequency and lemma. "The" and "." get no row, and "children"
            // gets 2 because it occurs in both sentences.
            Nlp.TagUPOS(new[] { "The children saw the river. The children played." }, "eng", true, false, tagger, resources, out DataTable words);

            Assert.Equal("The/the/det children/child/noun saw/see/verb the/the/det river/river/noun ././punct", tagged[0]);
            Assert.Equal("children", words.Rows[0]["word"].ToString());
            Assert.Equal("2", words.Rows[0]["frequency"].ToString());
            Assert.Equal(new[] { "children", "saw", "river", "played" }, words.Rows.Cast<DataRow>().Select(r => r["word"].ToString()).ToArray());
            Assert.Equal("play", words.Rows[3]["lemma"].ToString());

            // verbs by their context: a participle after be or have, an -s verb after a subject
            Nlp.TagUPOS(new[] { "The plan was abandoned. She runs." }, true, tagger, out List<string> detailed);
            // "was" is tagged aux with tense=past, and "abandoned", which follows it, is tagged as
            // a past participle. "runs", after the subject "She", gets person=3 and number=sing.
            Assert.Equal("The/the/det plan/plan/noun|number=sing was/be/aux|tense=past abandoned/abandon/verb|tense=past|verbform=part ././punct " +
                "She/she/pron|prontype=prs runs/run/verb|number=sing|person=3|tense=pres ././punct", detailed[0]);
        }
    }
}
