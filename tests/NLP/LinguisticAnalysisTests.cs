/*
 * Runs the discourse feature extractors of LinguisticAnalysis over the documents and tagged texts
 * shared by FeatureContextTests. Each extractor is expected to return tab-separated rows of
 * marker, type, frequency and the full sentence quoted from the document. GetPronouns takes no
 * tagged texts, and its output is fed to getFirstMarkers. A second test expects GetNumerals to
 * refuse Spanish documents when English is requested.
 */
using System.Collections.Generic;
using RENRENIA.discourse;
using Xunit;

namespace TexMiLAB.Tests.NLP
{
    public class LinguisticAnalysisTests
    {
        [Fact]
        public void PreparesEachFeatureWithQuotationsForDiscourseAnalysis()
        {
            string resources = NlpResources.Path;
            string[] docs = FeatureContextTests.Docs;
            List<string> tagged = FeatureContextTests.Tagged;

            // One call yields three tables (semantic groups, sentiments and emotions), each keyed
            // by the word found in the text.
            LinguisticAnalysis.GetSynsetDatasets(docs, tagged, "eng", resources, out string groups, out string sentiments, out string emotions);
            LinguisticAnalysis.GetModality(docs, tagged, "eng", resources, out string modality);
            LinguisticAnalysis.GetTense(docs, tagged, "eng", resources, out string tense);
            LinguisticAnalysis.GetVoice(docs, tagged, "eng", resources, out string voice);
            LinguisticAnalysis.GetIntensifiers(docs, tagged, "eng", resources, out string intensifiers);
            LinguisticAnalysis.GetPronouns(docs, "eng", resources, out string pronouns);
            // getFirstMarkers works on the pronoun table already built, and its result is expected
            // to keep the same header row.
            string first = LinguisticAnalysis.getFirstMarkers(pronouns);

            string nl = System.Environment.NewLine;
            // Each expected row ends with the platform's new-line, so nl is appended rather than a
            // fixed "\n".
            Assert.Contains("believe\tmental\t1\tPeople can not believe it." + nl, groups);
            Assert.Contains("crisis\tnegative\t1\tThe war was a terrible crisis for two cities, but the peace has come." + nl, sentiments);
            Assert.Contains("happy\tpositive: joy\t1\tThe children love the new house and the children are very happy." + nl, emotions);
            Assert.StartsWith("marker\ttype\tfrequency\tquotation" + nl, modality);
            Assert.Contains("can\tpossibility\t1\tPeople can not believe it." + nl, modality);
            // the verb phrases are counted by lemma
            Assert.Contains("have come\tpast\t1\tThe war was a terrible crisis for two cities, but the peace has come." + nl, tense);
            Assert.Contains("will change\tfuture\t1\tThe house will change their lives." + nl, tense);
            // "was written" is reported by lemma as "be written" and typed passive.
            Assert.Contains("be written\tpassive\t1\tThe report was written by the government." + nl, voice);
            Assert.Contains("very\tintensifier\t1\tThe children love the new house and the children are very happy." + nl, intensifiers);
            Assert.Contains("their\tthird person plural\t1\tThe house will change their lives." + nl, pronouns);
            Assert.StartsWith("marker\ttype\tfrequency\tquotation", first);
        }

        [Fact]
        public void RefusesDocumentsOfAnotherLanguage()
        {
            // The Spanish sentence is passed with "eng", and the call must throw ArgumentException
            // instead of returning markers.
            Assert.Throws<System.ArgumentException>(() =>
                LinguisticAnalysis.GetNumerals(new[] { "El gobierno anunció dos planes para la ciudad." }, "eng", NlpResources.Path, out string markers));
        }
    }
}
