/*
 * Tests the UDPipe and NameTag wrappers against the local server. Tagging returns a CSV row for
 * each token with position, lemma and both tag sets, and a document overload returns
 * token/lemma/tag strings. Over-long text is refused, and named entities from several texts are
 * merged into one table with counts.
 */
using System.Data;
using System.Linq;
using RENRENIA.api;
using RENRENIA.data;
using Xunit;

namespace TexMiLAB.Tests.Services
{
    public class LanguageServiceTests
    {
        [Fact]
        public void TagsPartsOfSpeechWithTheUDPipeService()
        {
            StandIn.Start();

            // Six words and the full stop give 7 token rows.
            UDPipe.TagUPOS("The farmers sold their coffee quickly.", "eng", out string tokens);

            DataMisc.ConvertCSVToTable(tokens, out DataTable table);
            var farmers = table.Rows.Cast<DataRow>().Single(r => r["Token"].ToString() == "farmers");
            Assert.Equal(7, table.Rows.Count);
            // Positions count from 0, since "The" comes before "farmers".
            Assert.Equal("1", farmers["Position"].ToString());
            Assert.Equal("farmer", farmers["Lemma"].ToString());
            // Both the UPos and XPos tags come back in lower case.
            Assert.Equal("noun", farmers["UPos"].ToString());
            Assert.Equal("nns", farmers["XPos"].ToString());
            Assert.Equal("adv", table.Rows.Cast<DataRow>().Single(r => r["Token"].ToString() == "quickly")["UPos"].ToString());

            // verbs by their context: a participle after be or have, an -s verb after a subject, the auxiliaries' own lemmas and tags
            UDPipe.TagUPOS(new[] { "He eats fish. The plan was announced by the ministry, and the unions have worried." }, "eng", true, out var docs);
            // Each document comes back as one space-separated string of token/lemma/XPos triples,
            // including the punctuation tokens.
            Assert.Equal("He/he/prp eats/eat/vbz fish/fish/nn ././. The/the/dt plan/plan/nn was/be/vbd announced/announce/vbn by/by/in " +
                "the/the/dt ministry/ministry/nn ,/,/, and/and/cc the/the/dt unions/union/nns have/have/vbp worried/worry/vbn ././.", docs[0]);
        }

        [Fact]
        public void UDPipeRefusesTextsLongerThanTheServiceTakes()
        {
            // No server is started here; the 1501-character text is expected to be rejected with
            // an ArgumentException.
            Assert.Throws<System.ArgumentException>(() => UDPipe.TagUPOS(new string('a', 1501), "eng", out string tokens));
        }

        [Fact]
        public void RecognisesNamedEntitiesWithNameTagAndCountsThem()
        {
            StandIn.Start();

            // An entity found in both texts gets frequency 2 and one found once gets 1. Row order
            // is not fixed, which is why the rows are sorted before the comparison.
            NameTag.RecognizeNamedEntities(new[] { "Maria Lopez works at Acme Corp in Madrid.", "Acme Corp opened an office in Madrid." }, out DataTable entities);

            Datatable.ConvertToString(entities, out string text);
            var rows = entities.Rows.Cast<DataRow>().Select(r => r["entity"] + "|" + r["type"] + "|" + r["frequency"]).ToList();
            Assert.Equal(new[] { "Acme Corp|ORG|2", "Madrid|LOC|2", "Maria Lopez|PER|1" }, rows.OrderBy(r => r).ToArray());
            // ConvertToString writes a tab-separated header line first.
            Assert.StartsWith("entity\ttype\tfrequency", text);
        }
    }
}
