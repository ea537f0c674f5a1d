/*
 * Checks the LLM-driven background and thematic analyses of the discourse code. parameters()
 * builds the same project settings for every call: language, description, domain, location, and
 * the LLM provider, model and key plus the OpenAlex contact. The background test generates an XML
 * context with four sections, then queries, and passes both to Display. The thematic test
 * generates themes as XML from a short text and renders them as a report.
 */
using System.IO;
using System.Linq;
using System.Xml;
using RENRENIA.discourse;
using Xunit;

namespace TexMiLAB.Tests.Services
{
    public class DiscourseLlmTests
    {
        private static Discourse.Parameters parameters()
        {
            return new Discourse.Parameters
            {
                language = "eng",
                description = "How the press speaks about water shortages.",
                domain = "water shortages",
                location = "Andalusia",
                api = new Discourse.Keys { LLM = new Discourse.LLM { provider = "Mistral", model = "mistral-small", key = "test-key" }, OpenAlex = "someone@example.org" }
            };
        }

        [Fact]
        public void GeneratesTheBackgroundContextsAndQueriesAndReportsThem()
        {
            StandIn.Start();
            // The background test passes Resources four short words, and the thematic test passes
            // none.
            string resources = StandIn.Resources("of", "the", "and", "in");

            // The first argument is null, and the context must still hold one child element per
            // aspect, each mentioning the domain.
            BackgroundAnalysis.GenerateContext(null, parameters(), resources, out string context);
            BackgroundAnalysis.GetQueries(parameters(), resources, out string queries);
            BackgroundAnalysis.Display(context, queries, "", out string report);

            var xml = new XmlDocument();
            xml.LoadXml(context);
            Assert.Equal(new[] { "Historical", "Political", "Economic", "Social" }, xml.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.Name).ToArray());
            Assert.All(xml.DocumentElement.ChildNodes.Cast<XmlNode>(), n => Assert.Contains("water shortages", n.InnerText));
            // Line ends are first turned into "\r\n", so the check holds whether the queries use
            // "\n" or "\r\n".
            Assert.StartsWith("id\tquery\r\n[1]\twater shortages", queries.Replace("\r\n", "\n").Replace("\n", "\r\n"));
            Assert.Contains("a) Historical Context", report);
            Assert.Contains("2- Queries for reference searches", report);
            Assert.Contains("[1] water shortages", report);
            // Display gets an empty third argument, and the report is expected to contain [NONE].
            Assert.Contains("[NONE]", report);
        }

        [Fact]
        public void GeneratesThemesWithQuotationsFromTheTextAndReportsThem()
        {
            StandIn.Start();
            string resources = StandIn.Resources();
            string analysis = TestFolder.Create();
            string text = "The reservoirs of Andalusia are at a third of their capacity. Farmers ask for water transfers from the north. " +
                "The regional government announced restrictions on irrigation. Citizens are asked to save water at home.";

            ThematicAnalysis.GenerateThemes(text, parameters(), Path.Combine(analysis, "docs"), resources, out string themes);
            ThematicAnalysis.Display(themes, out string report);

            Assert.StartsWith("<Themes>", themes);
            Assert.StartsWith("Report of the Thematic Analysis", report);
            Assert.Contains("1- Primary theme: ", report);
            Assert.Contains("1.1 Secondary theme: ", report);
            // Single requires exactly one line that starts with "Quotation: ". The quoted sentence
            // must be a verbatim substring of the input text, so a paraphrase fails.
            string quotation = report.Split('\n').Single(l => l.StartsWith("Quotation: ")).Substring("Quotation: ".Length).Trim();
            Assert.Contains(quotation, text);
        }
    }
}
