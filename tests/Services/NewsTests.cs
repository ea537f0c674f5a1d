/*
 * Tests three RENRENIA.api service wrappers against the local server. GDELT and NewsAPI searches
 * return lists of article objects, and TextRazor analysis returns tab-separated lines with one
 * word per line. Missing fields come back as "-" and dates as yyyy-MM-dd strings compared with
 * today's UTC date.
 */
using System;
using System.Globalization;
using System.Linq;
using RENRENIA.api;
using Xunit;

namespace TexMiLAB.Tests.Services
{
    public class GdeltTests
    {
        [Fact]
        public void SearchesGdeltArticlesWithoutRepeatedTitles()
        {
            StandIn.Start();

            GDELT.Search("coffee prices", "eng", "", 10, out var articles);

            Assert.NotEmpty(articles);
            // Equal counts before and after Distinct mean no two articles share a title.
            Assert.Equal(articles.Count, articles.Select(a => a.Title).Distinct().Count());
            Assert.Equal("News about coffee prices (1)", articles[0].Title);
            Assert.Equal(DateTime.UtcNow.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), articles[0].Seendate);
            // A missing social image is stored as "-" rather than left empty.
            Assert.Equal("-", articles[1].Socialimage);
        }
    }

    public class NewsApiTests
    {
        [Fact]
        public void SearchesNewsApiArticlesSkippingRemovedOnes()
        {
            StandIn.Start();

            NewsAPI.Search("test-key", "coffee prices", "spa", "", 20, out var articles);

            Assert.NotEmpty(articles);
            // Every article returned has a real title, so the removed articles never reach the
            // list.
            Assert.All(articles, a => Assert.StartsWith("Última hora: coffee prices 'update'", a.Title));
            Assert.Equal("-", articles[0].UrlToImage);
            Assert.Equal(DateTime.UtcNow.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), articles[0].PublishedAt);
        }
    }

    public class TextRazorTests
    {
        [Fact]
        public void AnalysesWordsWithTextRazor()
        {
            StandIn.Start();

            TextRazor.Analyse("test-key", "Farmers grow coffee. Prices rose.", out string result);

            var lines = result.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("position\ttoken\tlemma\tpartOfSpeech", lines[0]);
            Assert.Equal("0\tFarmers\tfarmer\tNNS", lines[1]);
            Assert.Equal("4\tPrices\tprice\tNNS", lines[5]);
        }
    }
}
