/*
 * Tests the WebScraper methods on two pages served by the local server. One saves each page's main
 * text to numbered files. Others extract XPath-selected fields from each item, either into a CSV
 * for each page or into one combined CSV. The dynamic scraper runs the page scripts, so items they
 * add are extracted too. Each test writes into a new folder from TestFolder.Create, so file lists
 * see only that test's output.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using RENRENIA.corpus.compilation;
using RENRENIA.data;
using Xunit;

namespace TexMiLAB.Tests.Services
{
    public class ScraperTests
    {
        /// <summary>
        /// Output files are numbered by position in this array, so roses becomes 1 and bread
        /// becomes 2.
        /// </summary>
        private static readonly string[] pages = { "https://books.example.org/gardening/roses", "https://books.example.org/cooking/bread" };

        private static Dictionary<string, string> fields()
        {
            // Each field XPath starts with "./" or ".//", so it is evaluated inside each node
            // matched by the item XPath. An "@href" step yields the attribute's value.
            return new Dictionary<string, string> { { "title", ".//h2" }, { "date", "./span[@class='date']" }, { "link", "./a/@href" } };
        }

        [Fact]
        public void SavesTheMainTextOfEachPage()
        {
            StandIn.Start();
            string folder = TestFolder.Create();

            WebScraper.SaveWebContent(pages, 0, folder);

            // Exactly one text file is written for each page, named by its position.
            Assert.Equal(new[] { "1.txt", "2.txt" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray());
            string text = File.ReadAllText(Path.Combine(folder, "2.txt"));
            Assert.Contains("This page is about cooking bread.", text);
            // Navigation text is left out of the saved main text.
            Assert.DoesNotContain("Home | About", text);
        }

        [Fact]
        public void SavesTheFieldsOfEachStaticPageInItsOwnFile()
        {
            StandIn.Start();
            string folder = TestFolder.Create();

            WebScraper.SaveStaticHTML(pages, "//div[@class='item']", fields(), 0, folder);

            Files.ReadDataTable(Path.Combine(folder, "1.csv"), out DataTable table);
            Assert.True(File.Exists(Path.Combine(folder, "2.csv")));
            // An ID column comes first, then the fields in the dictionary's insertion order.
            Assert.Equal(new[] { "ID", "title", "date", "link" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal("Gardening Roses item 1", table.Rows[0]["title"].ToString());
            Assert.Equal("2024-01-01", table.Rows[0]["date"].ToString());
            Assert.Equal("https://books.example.org/gardening/roses/item-1", table.Rows[0]["link"].ToString());
        }

        [Fact]
        public void ExtractsTheFieldsOfStaticPagesIntoOneTable()
        {
            StandIn.Start();
            string output = "";

            WebScraper.ScrapeStaticHTML(pages, "//div[@class='item']", fields(), 0, ref output);

            DataMisc.ConvertCSVToTable(output, out DataTable table);
            var titles = table.Rows.Cast<DataRow>().Select(r => r["title"].ToString()).ToList();
            Assert.Contains("Gardening Roses item 1", titles);
            Assert.Contains("Cooking Bread item 2", titles);
            // IDs run from 1 through all rows of both pages, so the numbering continues across
            // pages.
            Assert.Equal(Enumerable.Range(1, titles.Count).Select(i => i.ToString()), table.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
            // Static scraping does not run page scripts, so text that scripts add never appears.
            Assert.DoesNotContain("Loaded by the script", output);
        }

        [Fact]
        public void ExtractsTheFieldsThatTheScriptsOfDynamicPagesAdd()
        {
            StandIn.Start();
            string staticOutput = "", dynamicOutput = "";
            var text = new Dictionary<string, string> { { "title", ".//h2" }, { "text", "./p[@class='text']" } };

            WebScraper.ScrapeStaticHTML(new[] { pages[0] }, "//div[@class='item']", text, 0, ref staticOutput);
            WebScraper.ScrapeDynamicHTML(new[] { pages[0] }, "//div[@class='item']", text, 0, false, TestFolder.Create(), ref dynamicOutput);

            DataMisc.ConvertCSVToTable(staticOutput, out DataTable staticTable);
            DataMisc.ConvertCSVToTable(dynamicOutput, out DataTable dynamicTable);
            // The same page, item XPath and fields give exactly two more rows when scripts run,
            // and both extra rows carry the script-loaded text.
            Assert.Equal(staticTable.Rows.Count + 2, dynamicTable.Rows.Count);
            Assert.Equal(2, dynamicTable.Rows.Cast<DataRow>().Count(r => r["text"].ToString() == "Loaded by the script."));
        }
    }
}
