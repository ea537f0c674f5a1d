/*
 * Tests RSSFeedReader.GetFeeds against the local server that StandIn.Start launches. Each test
 * parses the CSV result with DataMisc.ConvertCSVToTable and checks the columns, the date window,
 * paging through archive pages and the item cap for each feed. Expected dates come from daysAgo,
 * so they follow today's UTC date rather than fixed values.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using RENRENIA.corpus.compilation;
using RENRENIA.data;
using Xunit;

namespace TexMiLAB.Tests.Services
{
    public class FeedTests
    {
        // The stand-in's feeds have 5 items a page, item n being 2n days old, and link each page to an older archive page.
        private static string daysAgo(int days)
        {
            // Subtracts the days from today's UTC date and formats the result with the invariant
            // culture, so the string matches the Date column exactly; daysAgo(0) is today.
            return DateTime.UtcNow.Date.AddDays(-days).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void ReadsTheItemsOfFeedsWithinTheDates()
        {
            StandIn.Start();

            // The window runs from 15 days ago to 1 day ago, without archives and with a cap of
            // 100. The first page of each feed holds items 0, 2, 4, 6 and 8 days old. Today's item
            // falls after the end date, which leaves 4 items for each feed and 8 rows in all.
            RSSFeedReader.GetFeeds(new[] { "https://news.example.com/world/rss", "https://blog.example.org/science/atom.xml" },
                daysAgo(15), daysAgo(1), false, 100, out string result);

            DataMisc.ConvertCSVToTable(result, out DataTable table);
            var rows = table.Rows.Cast<DataRow>().ToList();
            Assert.Equal(new[] { "ID", "Feed", "Date", "Title", "Summary", "URL" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(8, rows.Count);
            Assert.Equal(new[] { daysAgo(2), daysAgo(4), daysAgo(6), daysAgo(8) }, rows.Where(r => r["Feed"].ToString() == "World").Select(r => r["Date"].ToString()).ToArray());
            // Today's item is outside the window, so the first Science row is not that feed's
            // newest item.
            Assert.Equal("The latest about science, part 2.", rows.First(r => r["Feed"].ToString() == "Science")["Summary"].ToString());
            // IDs run from 1 to 8 across both feeds, so the numbering does not restart for each
            // feed.
            Assert.Equal(Enumerable.Range(1, 8).Select(i => i.ToString()).ToArray(), rows.Select(r => r["ID"].ToString()).ToArray());
        }

        [Fact]
        public void ArchivedItemsAreReachedThroughTheArchivePages()
        {
            StandIn.Start();

            // With an empty end date, today's item is still returned. With archives on, the items
            // 10, 12 and 14 days old come from the linked older page. Items older than 15 days are
            // left out, which gives 8 dates.
            RSSFeedReader.GetFeeds(new[] { "https://news.example.com/world/rss" }, daysAgo(15), "", true, 100, out string result);

            DataMisc.ConvertCSVToTable(result, out DataTable table);
            Assert.Equal(new[] { 0, 2, 4, 6, 8, 10, 12, 14 }.Select(daysAgo).ToArray(),
                table.Rows.Cast<DataRow>().Select(r => r["Date"].ToString()).ToArray());
        }

        [Fact]
        public void TheNumberOfItemsIsCountedForEachFeed()
        {
            StandIn.Start();

            // With no dates and a cap of 7, each feed is capped separately. Seven items at 5 a
            // page means the reader must follow each feed into its archive page.
            RSSFeedReader.GetFeeds(new[] { "https://news.example.com/world/rss", "https://news.example.com/sport/rss" }, "", "", true, 7, out string result);

            DataMisc.ConvertCSVToTable(result, out DataTable table);
            Assert.Equal(7, table.Rows.Cast<DataRow>().Count(r => r["Feed"].ToString() == "World"));
            Assert.Equal(7, table.Rows.Cast<DataRow>().Count(r => r["Feed"].ToString() == "Sport"));
        }
    }
}
