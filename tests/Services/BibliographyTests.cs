/*
 * Checks OpenAlex searches through BackgroundAnalysis.GetBibliography and OpenAlex.Search. The
 * queries input is a tab-separated table with id and query columns. The result is a CSV with one
 * row per work, tagged with the id of the query that found it. The second test pages through one
 * search to show that a page past the last result is empty.
 */
using System.Data;
using System.Globalization;
using System.Linq;
using RENRENIA.api;
using RENRENIA.data;
using RENRENIA.discourse;
using Xunit;

namespace TexMiLAB.Tests.Services
{
    public class BibliographyTests
    {
        [Fact]
        public void GathersOpenAlexWorksForEachQuerySortedByScore()
        {
            StandIn.Start();
            // The query ids are written in brackets, [1] and [2], and come back in the query
            // column of each result row.
            string queries = "id\tquery\n[1]\tcoastal flooding adaptation\n[2]\turban heat islands";
            var parameters = new OpenAlex.InputParameters { year = "2020-2024", page = 1, per_page = 50, email = "someone@example.org" };

            BackgroundAnalysis.GetBibliography(queries, parameters, out string result);

            DataMisc.ConvertCSVToTable(result, out DataTable table);
            var rows = table.Rows.Cast<DataRow>().ToList();
            Assert.Equal(new[] { "record", "id", "doi", "title", "year", "type", "source", "score", "query" },
                table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Contains(rows, r => r["query"].ToString().Trim() == "[1]");
            Assert.Contains(rows, r => r["query"].ToString().Trim() == "[2]");
            // Work ids must be distinct across all rows, so a work found by both queries appears
            // once.
            Assert.Equal(rows.Count, rows.Select(r => r["id"].ToString()).Distinct().Count());
            // The year parameter "2020-2024" is a range, and every work must fall inside it.
            Assert.All(rows, r => Assert.InRange(int.Parse(r["year"].ToString()), 2020, 2024));
            var scores = rows.Select(r => double.Parse(r["score"].ToString())).ToList();
            // Scores must be in descending order across the whole result, not within each query.
            Assert.Equal(scores.OrderByDescending(s => s), scores);
        }

        [Fact]
        public void OpenAlexPagesPastTheLastWorkAreEmpty()
        {
            StandIn.Start();
            // This uses a single year and 200 works per page. The test expects page 1 to hold them
            // all, so page 2 comes back empty.
            var parameters = new OpenAlex.InputParameters { year = "2021", page = 1, per_page = 200, email = "someone@example.org" };

            OpenAlex.Search("soil erosion", parameters, out var firstPage);
            parameters.page = 2;
            OpenAlex.Search("soil erosion", parameters, out var secondPage);

            Assert.NotEmpty(firstPage);
            Assert.All(firstPage, w => Assert.Equal("2021", w.year));
            Assert.Empty(secondPage);
        }
    }
}
