/*
 * Tests the search wrappers in API against the local server: Google, Reddit, Wikipedia and
 * YouTube. Results are parsed from CSV and checked for columns, ordering, duplicates and counts.
 * Reddit and YouTube are used in two steps, where the output of the first call gives the ids for
 * the comment extraction that follows. The Reddit access token must be obtained before any search,
 * and the updated credentials are passed on.
 */
using System.Data;
using System.Linq;
using RENRENIA.corpus.compilation;
using RENRENIA.data;
using Xunit;

namespace TexMiLAB.Tests.Services
{
    public class SearchApiTests
    {
        [Fact]
        public void SearchesGoogleThroughSeveralPagesOfResults()
        {
            StandIn.Start();

            // Asking for 15 results takes more than one page of results.
            API.GoogleSearch(new API.Google.Credentials("test-key", "engine-1"), new API.Google.Query("", "", "", "coffee farming"),
                new API.Google.Parameters("", "", "", "eng", "", "", ""), 15, out string result);

            DataMisc.ConvertCSVToTable(result, out DataTable table);
            var urls = table.Rows.Cast<DataRow>().Select(r => r["URL"].ToString()).ToList();
            Assert.Equal(new[] { "ID", "URL", "Title", "Snippet" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(15, urls.Count);
            // No URL repeats across the pages.
            Assert.Equal(15, urls.Distinct().Count());
            // Row index 10 holds result 11, so the order is kept from one page to the next.
            Assert.Equal("Coffee Farming - result 11", table.Rows[10]["Title"].ToString());
        }

        [Fact]
        public void GoogleNeedsTheLanguageParameter()
        {
            // No server is started; the parameterless Parameters has no language, and the call
            // must fail with this exact message.
            var error = Assert.Throws<System.ArgumentException>(() => API.GoogleSearch(new API.Google.Credentials("test-key", "engine-1"),
                new API.Google.Query("", "", "", "coffee"), new API.Google.Parameters(), 10, out string result));
            Assert.Equal("The parameter LR (language) is obligatory.", error.Message);
        }

        [Fact]
        public void GetsARedditTokenThenPostsInTheLanguageAndTheirComments()
        {
            StandIn.Start();
            string resources = StandIn.Resources();
            // The credentials start without an access token.
            var credentials = new API.Reddit.Credentials("reader", "secret", "TexMiLAB/1.0", "app-1", "app-secret", null);

            // The token is returned through new credentials, which the later calls must use.
            API.RedditGetAccessToken(credentials, out credentials);
            // The resources folder from StandIn.Resources supplies the language profiles used for
            // the language filter on posts.
            API.RedditSearchPosts(credentials, new[] { "coffee farming" }, "eng", 10, resources, out string posts);
            DataMisc.ConvertCSVToTable(posts, out DataTable postTable);
            // The last post is used. Its subreddit and id are passed as parallel one-element
            // arrays.
            DataRow post = postTable.Rows[postTable.Rows.Count - 1];
            API.RedditExtractComments(credentials, new[] { post["Subreddit"].ToString() }, new[] { post["PostID"].ToString() }, 1000, out string comments);

            Assert.StartsWith("tk-", credentials.AccessToken);
            Assert.Equal(new[] { "ID", "Subreddit", "PostID", "Date", "Title", "Author", "Text", "IsVideo", "NumComments", "Url" },
                postTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.NotEmpty(postTable.Rows);
            Assert.All(postTable.Rows.Cast<DataRow>(), r => Assert.StartsWith("What do you think about coffee farming?", r["Title"].ToString()));
            DataMisc.ConvertCSVToTable(comments, out DataTable commentTable);
            // The number of comment rows must equal the post's NumComments, and the limit of 1000
            // is well above it.
            Assert.Equal(int.Parse(post["NumComments"].ToString()), commentTable.Rows.Count);
            Assert.All(commentTable.Rows.Cast<DataRow>(), r => Assert.EndsWith("on post " + post["PostID"] + ". It made me think.", r["Comment"].ToString()));
        }

        [Fact]
        public void SearchesWikipediaPagesInTheLanguage()
        {
            StandIn.Start();

            API.WikipediaSearch(new[] { "sequía" }, "spa", 10, out string result);

            DataMisc.ConvertCSVToTable(result, out DataTable table);
            DataRow first = table.Rows[0];
            Assert.Equal(new[] { "ID", "PageID", "URL", "Title", "Snippet" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            // The URL is built from the page id on the Spanish Wikipedia, selected by "spa".
            Assert.Equal("https://es.wikipedia.org/?curid=" + first["PageID"], first["URL"].ToString());
            Assert.Equal("Artículo sobre sequía, su contexto y su evolución", first["Snippet"].ToString());
        }

        [Fact]
        public void SearchesYouTubeVideosAndTheirCommentsSkippingDisabledOnes()
        {
            StandIn.Start();
            var credentials = new API.YouTube.Credentials("test-key", "TexMiLAB");

            API.YouTubeSearchVideos(credentials, new[] { "coffee farming", "coffee roasting" }, "eng", 6, out string videos);
            DataMisc.ConvertCSVToTable(videos, out DataTable videoTable);
            // GetFieldValues takes the Video column as the ids for comment extraction.
            Datatable.GetFieldValues(videoTable, "Video", out string[] ids);
            API.YouTubeExtractComments(credentials, ids, 12, out string comments);

            Assert.Equal(new[] { "ID", "Video", "Title", "Description", "Date", "Comments" }, videoTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            // Videos found by both queries appear only once.
            Assert.Equal(ids.Length, ids.Distinct().Count());
            Assert.Contains(videoTable.Rows.Cast<DataRow>(), r => r["Title"].ToString() == "Video about coffee roasting & more #1");
            DataMisc.ConvertCSVToTable(comments, out DataTable commentTable);
            // For each video, the number of comment rows must equal its Comments value. That holds
            // for videos with 0 comments too, and the next assert requires at least one such
            // video.
            foreach (DataRow video in videoTable.Rows)
                Assert.Equal(int.Parse(video["Comments"].ToString()), commentTable.Rows.Cast<DataRow>().Count(c => c["Video"].ToString() == video["Video"].ToString()));
            Assert.Contains(videoTable.Rows.Cast<DataRow>(), r => r["Comments"].ToString() == "0");
        }
    }
}
