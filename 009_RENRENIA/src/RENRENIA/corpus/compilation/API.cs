/*
 * Pulls text data from web sources and returns it as tab-separated tables that start with a header
 * row. The sources are generic XML/JSON endpoints, Google Custom Search, Reddit, Wikipedia search
 * and YouTube. Each public entry point checks its arguments and calls private helpers that make
 * the HTTP or client-library requests. It then flattens the replies into tab-joined lines, and
 * most paths finish by passing a DataTable through Datatable.InsertIDFieldandValues and a string
 * conversion. The overloads that take several inputs loop over them, sleep between requests and
 * merge or deduplicate the rows they collect. The Reddit methods need an AccessToken on the
 * credentials, which RedditGetAccessToken can fill, and every asynchronous helper is blocked on by
 * its synchronous caller.
 */
using RENRENIA.corpus.preprocessing;
using RENRENIA.data;
using Google.Apis.Customsearch.v1;
using Google.Apis.Customsearch.v1.Data;
using Google.Apis.Services;
using Google.Apis.YouTube.v3;
using MathNet.Numerics.Distributions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using YoutubeExplode;
using YoutubeExplode.Videos.Streams;

namespace RENRENIA.corpus.compilation
{
    /// <summary>
    /// Holds no static fields, so calls share no state. Each method creates its own RestClient,
    /// HttpClient, YouTubeService or YoutubeClient for the length of the call, and credentials
    /// arrive through the nested Credentials classes.
    /// </summary>
    public static class API
    {
        /// <summary>
        /// Gather data from an API that has a query structure that returns a XML or JSON document
        /// </summary>
        /// <param name="url">The URL to be used in the request.</param>
        /// <param name="queries">Structure of nodes from XML or JSON and if it has sub-nodes,
        /// to extract the desired content and build a data table. Parameters of structure documented
        /// in ConvertXMLtoDataTable and ConvertJSONtoDataTable of DatasetConversion.cs</param>
        /// <param name="result">CSV with the data extracted from the API response</param>
        public static void Call(string url, List<DatasetConversion.XPath> queries, out string result)
        {
            // APIquery makes one blocking GET request and returns the trimmed body, so any network
            // or HTTP error surfaces here as an exception before parsing starts.
            string output;
            APIquery(url, out output);

            DataTable table;
            // PrepareAPIoutput picks the XML or the JSON converter from the body's first character
            // and applies the caller's node structure to build the table.
            PrepareAPIoutput(output, queries, out table);

            // The result stays empty when the table has no rows, so callers get "" rather than a
            // header-only CSV.
            result = "";
            if (table.Rows.Count > 0)
            {
                // The row pass through InsertIDFieldandValues runs only after the table is known
                // to hold rows, and the CSV is produced from the table it returns.
                Datatable.InsertIDFieldandValues(table, out table);
                DatasetConversion.ConvertDataTabletoCSV(table, out result);
            }
        }
        /// <summary>
        /// Gather data from an API that has a query structure that returns a XML or JSON document
        /// </summary>
        /// <param name="urls">List of URL to be used in the request.</param>
        /// <param name="queries">Structure of nodes from XML or JSON and if it has sub-nodes,
        /// to extract the desired content and build a data table. Parameters of structure documented
        /// in ConvertXMLtoDataTable and ConvertJSONtoDataTable of DatasetConversion.cs</param>
        /// <param name="result">CSV with the data extracted from the API response
        /// based on the list of URL sent</param>
        public static void Call(string[] urls, List<DatasetConversion.XPath> queries,
            int delay, out string result)
        {
            // Stays null until the first URL that yields rows; if no URL yields any, it is still
            // null after the loop and the result is "".
            DataTable masterTable = null;

            // The delay is given in seconds, and the smallest accepted value is 1, so consecutive
            // requests are always spaced at least one second apart.
            if (delay < 1)
            {
                throw new ArgumentException("Minimum delay value should be 1 second.");
            }

            // Thread.Sleep takes milliseconds, so the value is scaled here; for example, a delay
            // of 3 becomes 3000.
            delay = delay * 1000;

            for (int i = 0; i < urls.Length; i++)
            {
                string output;
                APIquery(urls[i], out output);

                DataTable table;
                PrepareAPIoutput(output, queries, out table);

                if (table.Rows.Count > 0)
                {
                    if (masterTable == null)
                    {
                        // Copy takes both schema and rows, so the first non-empty table sets the
                        // column layout that later tables merge into.
                        masterTable = table.Copy();
                    }
                    else
                    {
                        // DataTable.Merge appends the later rows. By default it also adds any
                        // columns the master table lacks, so URLs returning slightly different
                        // fields still combine.
                        masterTable.Merge(table);
                    }
                }

                // No pause follows the last URL, so n URLs cost n-1 pauses; three URLs with delay
                // 2 wait 2000 ms twice.
                if (i != urls.Length - 1)
                {
                    Thread.Sleep(delay);
                }
            }

            result = "";
            if (masterTable != null)
            {
                // ToTable with distinct set removes rows that match on every column, so a record
                // returned by two URLs appears once in the output.
                DataTable distinctTable = masterTable.DefaultView.ToTable(distinct: true);

                Datatable.InsertIDFieldandValues(distinctTable, out distinctTable);
                DatasetConversion.ConvertDataTabletoCSV(distinctTable, out result);
            }
        }

        public static void GoogleSearch(Google.Credentials credentials,
            Google.Query query, Google.Parameters parameters, int numItems, out string result)
        {
            // One list request is configured from credentials and parameters, and googleSearch
            // then fills in the query terms and page offsets.
            CseResource.ListRequest listRequest;
            googleSettings(credentials, parameters, out listRequest);

            // numItems is a per-query cap of at most 100, so one query yields up to 100 tab-joined
            // URL, title and snippet lines.
            List<string> googleItems = googleSearch(query, listRequest, numItems);
            // googlePrepareResults adds the header, drops repeated URLs and returns "" when
            // nothing was found.
            result = googlePrepareResults(googleItems);
        }
        public static void GoogleSearch(Google.Credentials credentials, List<Google.Query> queries, Google.Parameters parameters,
            int numItems, out string result)
        {
            // The same list request is reused for every query. googleSearch clears its four term
            // fields each time, so terms from one query never carry into the next.
            CseResource.ListRequest listRequest;
            googleSettings(credentials, parameters, out listRequest);

            List<string> googleItems = new List<string>();
            for (int i = 0; i < queries.Count; i++)
            {
                List<string> items = googleSearch(queries[i], listRequest, numItems);
                // Items are collected unfiltered here; duplicates across queries are removed only
                // once, in googlePrepareResults, which keeps the first row seen for each URL.
                googleItems.AddRange(items);

                if (i != queries.Count - 1)
                {
                    // A one-second pause separates queries but is skipped after the last one.
                    Thread.Sleep(1000);
                }
            }

            result = googlePrepareResults(googleItems);
        }

        public static void RedditExtractComments(Reddit.Credentials credentials, string subreddit,
            string postID, int maxNumComments, out string result)
        {
            // These checks cover only the values used by the comment requests; the app ID, secret
            // and password are not needed here because AccessToken must already be set.
            if (string.IsNullOrEmpty(credentials.UserAgent))
            {
                throw new ArgumentException("The user agent cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(credentials.AccessToken))
            {
                throw new ArgumentException("The access token cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(subreddit))
            {
                throw new ArgumentException("The subreddit cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(postID))
            {
                throw new ArgumentException("The post ID cannot be null or empty.");
            }
            // Bounds the comments kept per post; redditGetComments passes the value as the listing
            // limit and also truncates to it after fetching extra comment batches.
            if (maxNumComments < 1 || maxNumComments > 1000)
            {
                throw new ArgumentException("The number of comments should be between 1 and 1000.");
            }

            // The helper returns "" when no comment had a non-empty body; otherwise it returns a
            // header line plus one tab-separated line per comment.
            result = redditExtractComments(credentials, subreddit, postID, maxNumComments);

            // The TSV text is turned into a table so the row pass can run, and the result string
            // is then rebuilt from the updated table.
            DataMisc.ConvertCSVToTable(result, out DataTable comments);
            Datatable.InsertIDFieldandValues(comments, out comments);
            Datatable.ConvertToString(comments, out result);
        }
        /// <summary>
        /// subreddits and postIDs are parallel arrays: entry i of each names one post. The loop
        /// runs over subreddits, so postIDs must have at least as many entries.
        /// </summary>
        public static void RedditExtractComments(Reddit.Credentials credentials, string[] subreddits,
            string[] postIDs, int maxNumComments, out string result)
        {
            if (string.IsNullOrEmpty(credentials.UserAgent))
            {
                throw new ArgumentException("The user agent cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(credentials.AccessToken))
            {
                throw new ArgumentException("The access token cannot be null or empty.");
            }
            // Any returns false for an empty array, so an empty array passes this check; the loop
            // then does nothing and the result is "".
            if (subreddits == null || subreddits.Any(s => string.IsNullOrWhiteSpace(s)))
            {
                throw new ArgumentException("The array of subreddits cannot be null or empty.");
            }
            if (postIDs == null || postIDs.Any(s => string.IsNullOrWhiteSpace(s)))
            {
                throw new ArgumentException("The array of post IDs cannot be null or empty.");
            }
            if (maxNumComments < 1 || maxNumComments > 1000)
            {
                throw new ArgumentException("The number of comments should be between 1 and 1000.");
            }

            // Starts as an empty table rather than null, so the Rows.Count check after the loop
            // works even when every post returned "".
            DataTable masterTable = new DataTable();

            for (int i = 0; i < subreddits.Length; i++)
            {
                string csv = redditExtractComments(credentials, subreddits[i], postIDs[i], maxNumComments);

                if (csv != "")
                {
                    // The first post's table seeds the master. If that post returned "", the
                    // master stays empty, and later posts reach mergeTables, which copies the
                    // second table when the first has no rows.
                    if (i == 0)
                    {
                        DataMisc.ConvertCSVToTable(csv, out masterTable);
                    }
                    else
                    {
                        DataMisc.ConvertCSVToTable(csv, out DataTable comments);
                        // mergeTables keeps every row. Comments from different posts carry their
                        // own PostID and CommentID, so no deduplication is applied here.
                        masterTable = mergeTables(masterTable, comments);
                    }
                }

                if (i != subreddits.Length - 1)
                {
                    // One second between posts and none after the last, on top of the one-second
                    // pauses redditGetComments makes between extra comment batches.
                    Thread.Sleep(1000);
                }
            }

            result = "";
            if (masterTable.Rows.Count > 0)
            {
                Datatable.InsertIDFieldandValues(masterTable, out masterTable);
                Datatable.ConvertToString(masterTable, out result);
            }
        }

        public static void RedditGetAccessToken(Reddit.Credentials credentials, out Reddit.Credentials updated_credentials)
        {
            // Only the four values used by the password-grant request are checked. UserAgent is
            // sent as a header in that request but is not validated here.
            if (string.IsNullOrEmpty(credentials.Username))
            {
                throw new ArgumentException("The username cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(credentials.Password))
            {
                throw new ArgumentException("The password cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(credentials.AppID))
            {
                throw new ArgumentException("The app ID cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(credentials.AppSecret))
            {
                throw new ArgumentException("The app secret cannot be null or empty.");
            }

            // Credentials is a class, so this copies the reference: writing AccessToken below also
            // updates the object the caller passed in.
            updated_credentials = credentials;

            // Blocking on Result means any failure in the token request, such as a non-success
            // status or a missing token, reaches the caller wrapped in an AggregateException.
            string accessToken = redditGetAccessToken(updated_credentials).Result;
            updated_credentials.AccessToken = accessToken;
        }

        public static void RedditSearchPosts(Reddit.Credentials credentials, string query, string language,
            int maxNumPosts, string resourcesPath, out string result)
        {
            if (string.IsNullOrEmpty(credentials.UserAgent))
            {
                throw new ArgumentException("The user agent cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(credentials.AccessToken))
            {
                throw new ArgumentException("The access token cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(query))
            {
                throw new ArgumentException("The query cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(language))
            {
                throw new ArgumentException("The language cannot be null or empty.");
            }
            // Only zero is rejected; the value is passed to the search request as its limit.
            if (maxNumPosts == 0)
            {
                throw new ArgumentException("The number of posts should be higher than zero.");
            }
            // resourcesPath is handed to NLP.CheckLanguage, which decides for each post whether it
            // is in the requested language.
            if (string.IsNullOrEmpty(resourcesPath))
            {
                throw new ArgumentException("The resources path cannot be null or empty.");
            }

            // The helper returns "" when no post passed the language check, and otherwise returns
            // a header plus one tab-separated line per kept post.
            result = redditSearchPosts(credentials, query, language, maxNumPosts, resourcesPath);

            DataMisc.ConvertCSVToTable(result, out DataTable posts);
            Datatable.InsertIDFieldandValues(posts, out posts);
            Datatable.ConvertToString(posts, out result);
        }
        /// <summary>
        /// Runs one Reddit search per query and merges the results, so a post found by several
        /// queries is listed once.
        /// </summary>
        public static void RedditSearchPosts(Reddit.Credentials credentials, string[] queries, string language,
            int maxNumPosts, string resourcesPath, out string result)
        {
            if (string.IsNullOrEmpty(credentials.UserAgent))
            {
                throw new ArgumentException("The user agent cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(credentials.AccessToken))
            {
                throw new ArgumentException("The access token cannot be null or empty.");
            }
            // An empty array passes because Any is false, and a blank entry anywhere rejects the
            // whole call instead of being skipped.
            if (queries == null || queries.Any(s => string.IsNullOrWhiteSpace(s)))
            {
                throw new ArgumentException("The array of queries cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(language))
            {
                throw new ArgumentException("The language cannot be null or empty.");
            }
            if (maxNumPosts == 0)
            {
                throw new ArgumentException("The number of posts should be higher than zero.");
            }
            if (string.IsNullOrEmpty(resourcesPath))
            {
                throw new ArgumentException("The resources path cannot be null or empty.");
            }

            DataTable masterTable = new DataTable();

            for (int i = 0; i < queries.Length; i++)
            {
                string csv = redditSearchPosts(credentials, queries[i], language, maxNumPosts, resourcesPath);

                if (csv != "")
                {
                    if (i == 0)
                    {
                        // The first query seeds the master table; later non-empty results are
                        // merged with duplicates dropped.
                        DataMisc.ConvertCSVToTable(csv, out masterTable);
                    }
                    else
                    {
                        DataMisc.ConvertCSVToTable(csv, out DataTable posts);
                        // Deduplication uses the pair Subreddit and PostID. For example, post abc
                        // in subreddit x found by queries 1 and 3 keeps only the row from query 1.
                        masterTable = mergeTablesIgnoreDuplicates(masterTable, posts);
                    }
                }

                if (i != queries.Length - 1)
                {
                    // A one-second pause between searches, skipped after the last one.
                    Thread.Sleep(1000);
                }
            }

            result = "";
            if (masterTable.Rows.Count > 0)
            {
                Datatable.InsertIDFieldandValues(masterTable, out masterTable);
                Datatable.ConvertToString(masterTable, out result);
            }
        }

        public static void WikipediaSearch(string query, string language, int limit, out string result)
        {
            // Maps the three-letter language to a Wikipedia subdomain code and rejects limits
            // outside 1 to 100 before any request is made.
            wikipediaSearchSettings(language, limit, out string lang);

            var wikipediaResults = wikipediaSearch(query, lang, limit);
            // Task.WaitAll blocks until the search finishes, and a failed request, such as a
            // non-success status, is rethrown wrapped in an AggregateException.
            Task.WaitAll(wikipediaResults);

            result = "";
            // A null result means the body was empty or had no pages array; the result then stays
            // "" and no header is added.
            if (wikipediaResults.Result != null)
            {
                result = wikipediaPrepareResult(wikipediaResults.Result.Item1, wikipediaResults.Result.Item2);
            }

            if (result != "")
            {
                // wikipediaShowResult adds the header, keeps the first row per PageID and runs the
                // row pass, so it is only applied to non-empty text.
                result = wikipediaShowResult(result);
            }
        }
        /// <summary>
        /// Runs the queries one after another and joins their rows before a single deduplication by
        /// PageID.
        /// </summary>
        public static void WikipediaSearch(string[] queries, string language, int limit, out string result)
        {
            wikipediaSearchSettings(language, limit, out string lang);

            StringBuilder resultBuilder = new StringBuilder();
            for (int i = 0; i < queries.Length; i++)
            {
                // Blank queries are skipped entirely, including the pause. For example, with
                // queries "a", "", "b", only two requests are made, with one 7.5 second pause
                // after "a".
                if (queries[i].Trim() != "")
                {
                    var wikipediaResults = wikipediaSearch(queries[i], lang, limit);
                    Task.WaitAll(wikipediaResults);

                    if (wikipediaResults.Result != null)
                    {
                        resultBuilder.AppendLine(wikipediaPrepareResult(wikipediaResults.Result.Item1, wikipediaResults.Result.Item2));
                    }

                    if (i != queries.Length - 1)
                    {
                        // The 7.5 second gap applies only after a non-blank query that is not the
                        // last in the array. A non-blank query followed only by blank ones still
                        // waits.
                        Thread.Sleep(7500);
                    }
                }
            }

            // Trim removes the trailing line break left by the last AppendLine, so an all-empty
            // run gives "" and skips the header step.
            result = resultBuilder.ToString().Trim();
            if (result != "")
            {
                result = wikipediaShowResult(result);
            }
        }

        public static void YouTubeDownloadVideos(string[] videoIDs, string folder)
        {
            // The folder must already exist; it is never created, and each video is saved there as
            // its ID followed by .mp4.
            if (string.IsNullOrWhiteSpace(folder))
            {
                throw new ArgumentException("The folder cannot be null or empty.");
            }

            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException("The folder does not exist.");
            }

            // Every video's length is checked before any download starts. One video over five
            // minutes, or with unknown length, aborts the whole batch with nothing written.
            Task.Run(() => ValidateVideoDurations(videoIDs, TimeSpan.FromMinutes(5))).GetAwaiter().GetResult();

            // GetAwaiter().GetResult() rethrows the original exception rather than an
            // AggregateException. Downloads run at most two at a time.
            Task.Run(() => DownloadMultipleYouTubeVideos(videoIDs, folder)).GetAwaiter().GetResult();
        }
        public static void YouTubeExtractComments(YouTube.Credentials credentials, string[] videoIDs,
            int numComments, out string result)
        {
            // Bounds the comments fetched per video, not the total; three videos with 1000 each
            // can yield up to 3000 rows.
            if (numComments < 1 || numComments > 1000)
            {
                throw new ArgumentException("The number of comments that can be returned for one video should be between 1 and 1000.");
            }

            // One service instance is built for the call and shared by all the per-video comment
            // requests below.
            var youtubeService = new YouTubeService(new BaseClientService.Initializer()
            {
                BaseUri = RENRENIA.api.ServiceAddress.Resolve("https://youtube.googleapis.com/"),
                ApiKey = credentials.ApiKey,
                ApplicationName = credentials.ApplicationName
            });

            var commentsBuilder = new StringBuilder();

            foreach (var videoId in videoIDs)
            {
                // Failures come back as an error string instead of an exception. It is "" on
                // success, "[IGNORE]" when the failure message reports Forbidden, and "ERROR: "
                // plus the message otherwise.
                GetYouTubeComments(youtubeService, videoId, numComments, out var comments, out var error);

                // An ERROR aborts the whole call, and comments already collected for earlier
                // videos are discarded with it.
                if (error.StartsWith("ERROR: "))
                {
                    throw new ArgumentException(error);
                }

                // A video marked "[IGNORE]" is skipped. Any comments it produced before failing
                // are dropped too, because rows are appended only when the error is "".
                if (error == "")
                {
                    foreach (var (text, date) in comments)
                    {
                        // Each comment becomes one line of video ID, text and date, in the order
                        // GetYouTubeComments collected them.
                        commentsBuilder.AppendLine($"{videoId}\t{text}\t{date}");
                    }
                }
            }

            result = commentsBuilder.ToString();

            if (result != "")
            {
                // AppendLine ends each line with Environment.NewLine, so splitting on the same
                // separator recovers the rows, and the trailing empty entry is removed.
                string[] lines = result.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // The collected order is inverted before numbering. For example, with video A's
                // comments a1 and a2 and video B's b1, the rows become b1, a2, a1 with IDs 1, 2,
                // 3.
                Array.Reverse(lines);
                string[] numberedLines = lines.Select((line, index) => $"{index + 1}\t{line}").ToArray();
                result = string.Join(Environment.NewLine, numberedLines);

                // The header is fixed as ID, Video, Comment and Date, and the Trim strips stray
                // spaces, tabs and line breaks from both ends of the numbered rows.
                result = "ID\tVideo\tComment\tDate\r\n" + result.Trim(' ', '\t', '\r', '\n');
            }
        }
        public static void YouTubeSearchVideos(YouTube.Credentials credentials, string[] queries, string language,
            int numVideos, out string result)
        {
            // The 1 to 50 range caps each query's search page, since GetYouTubeVideos requests
            // exactly numVideos results in one call.
            if (numVideos < 1 || numVideos > 50)
            {
                throw new ArgumentException("The number of video IDs that can be returned should be between 1 and 50.");
            }

            var youtubeService = new YouTubeService(new BaseClientService.Initializer()
            {
                BaseUri = RENRENIA.api.ServiceAddress.Resolve("https://youtube.googleapis.com/"),
                ApiKey = credentials.ApiKey,
                ApplicationName = credentials.ApplicationName
            });

            // Only "spa" selects Spanish relevance, and any other value, including an unknown
            // code, falls back to English instead of being rejected as in the Google and Wikipedia
            // paths.
            string lan = "en";
            if (language == "spa")
            {
                lan = "es";
            }

            var resultsBuilder = new StringBuilder();
            // Holds the video IDs already written, so a video returned by several queries is
            // listed once, under its first query.
            var processedIds = new List<string>();
            int rowId = 0;

            for (int i = 0; i < queries.Length; i++)
            {
                if (queries[i].Trim() != "")
                {
                    var videos = GetYouTubeVideos(youtubeService, queries[i], lan, numVideos);

                    foreach (var video in videos)
                    {
                        // GetYouTubeVideos puts the video ID before the first tab, so the text up
                        // to that tab is the deduplication key.
                        var videoId = video.Substring(0, video.IndexOf("\t"));
                        if (!processedIds.Contains(videoId))
                        {
                            // rowId grows only for kept videos, so IDs stay consecutive even when
                            // duplicates are skipped.
                            rowId++;
                            resultsBuilder.AppendLine(rowId + "\t" + video);
                            processedIds.Add(videoId);
                        }
                    }
                }
            }

            result = resultsBuilder.ToString();

            if (result != "")
            {
                // The header names six columns: the ID added here plus the five fields built by
                // GetYouTubeVideos.
                result = "ID\tVideo\tTitle\tDescription\tDate\tComments\r\n" + result;
            }
        }

        public static void APIquery(string url, out string output)
        {
            // ThrowOnAnyError makes failed requests and error statuses throw instead of returning
            // an error response, and MaxTimeout is in milliseconds, so each request gets ten
            // seconds.
            var options = new RestClientOptions(RENRENIA.api.ServiceAddress.Resolve(url))
            {
                ThrowOnAnyError = true,
                MaxTimeout = 10 * 1000
            };

            var client = new RestClient(options);

            // The request has no resource path or parameters of its own, so the GET goes to the
            // full URL given to the client options, query string included.
            var request = new RestRequest();
            
            var response = client.Get(request);
            // The trim removes leading whitespace, which PrepareAPIoutput relies on, because it
            // tests the very first character for "<".
            output = response.Content.ToString().Trim();
        }

        private static void PrepareAPIoutput(string output, List<DatasetConversion.XPath> queries, out DataTable table)
        {
            // Any body that does not start with "<" goes to the JSON converter, including
            // plain-text replies.
            if (output.StartsWith("<"))
                DatasetConversion.ConvertXMLtoDataTable(output, queries, out table);
            else
                DatasetConversion.ConvertJSONtoDataTable(output, queries, out table);
        }

        private static List<string> googleSearch(Google.Query query, CseResource.ListRequest listRequest, int numItems)
        {
            // At least one of the four term fields must be non-empty; a Query with all of them
            // null or "" is rejected the same way as a null query.
            if (query == null)
            {
                throw new ArgumentException("A query is required.");
            }
            if ((query.Q == null || query.Q == "") && (query.ExactTerms == null || query.ExactTerms == "") &&
                (query.ExcludeTerms == null || query.ExcludeTerms == "") && (query.OrTerms == null || query.OrTerms == ""))
            {
                throw new ArgumentException("A query is required.");
            }

            // All four fields are cleared before copying, because the list request may be reused
            // from an earlier query and empty fields must not keep old values.
            listRequest.Q = null;
            listRequest.ExactTerms = null;
            listRequest.ExcludeTerms = null;
            listRequest.OrTerms = null;
            if (query.Q != null && query.Q != "")
            {
                listRequest.Q = query.Q;
            }
            if (query.ExactTerms != null && query.ExactTerms != "")
            {
                listRequest.ExactTerms = query.ExactTerms;
            }
            if (query.ExcludeTerms != null && query.ExcludeTerms != "")
            {
                listRequest.ExcludeTerms = query.ExcludeTerms;
            }
            if (query.OrTerms != null && query.OrTerms != "")
            {
                listRequest.OrTerms = query.OrTerms;
            }

            // Convert.ToInt16 throws OverflowException for values outside the short range, such as
            // 40000, before the 100-item check runs.
            int maximumResults = Convert.ToInt16(numItems);
            if (maximumResults > 100)
            {
                throw new ArgumentException("No more than 100 items can be returned by one query.");
            }

            List<string> items = new List<string>();

            // Pages hold 10 results, the Num set in googleSettings; numItems 25 gives 3 pages.
            // Zero or a negative value gives 0 pages and an empty list.
            int loops = (int)Math.Ceiling(maximumResults / 10.0);
            // Start is the 1-based index of the page's first result, so the pages begin at 1, 11,
            // 21 and so on.
            int maximumResultCount = 1;
            // resultCount runs one ahead of the number of items added. With 25 requested, the 25th
            // item raises it to 26, which exceeds 25 and ends the third page after 5 items.
            int resultCount = 1;
            bool maxResults = false;
            for (int i = 0; i < loops; i++)
            {
                listRequest.Start = maximumResultCount;
                Search search = listRequest.Execute();

                // A page without Items means the search has no more results, so the loop stops
                // early with whatever was gathered.
                if (search.Items == null)
                {
                    break;
                }

                foreach (Result result in search.Items)
                {
                    string title;
                    TextModification.CleanDocument(result.Title, out title);

                    string snippet;
                    TextModification.CleanDocument(result.Snippet, out snippet);

                    // Link, cleaned title and cleaned snippet are tab-joined to match the URL,
                    // Title and Snippet header added later.
                    string item = result.Link + "\t" + title + "\t" + snippet;
                    items.Add(item);

                    resultCount++;

                    if (resultCount > maximumResults)
                    {
                        maxResults = true;
                        break;
                    }
                }

                if (maxResults)
                {
                    break;
                }

                // Moves the start index to the next block of 10 for the following page.
                maximumResultCount = maximumResultCount + 10;
            }

            return items;
        }

        private static string googlePrepareResults(List<string> googleItems)
        {
            StringBuilder stb = new StringBuilder();
            // The header makes the lines a table whose URL column the deduplication below groups
            // on.
            stb.AppendLine("URL\tTitle\tSnippet");
            foreach (string item in googleItems)
            {
                stb.AppendLine(item);
            }

            string csv = stb.ToString();

            DatasetConversion.ConvertCSVToDataTable(csv, out DataTable dataTable);
            // The empty case returns first because CopyToDataTable throws on a sequence with no
            // rows.
            if (dataTable.Rows.Count == 0)
            {
                return "";
            }

            // Grouping by URL and taking each group's first row keeps the earliest occurrence, so
            // across several queries the first query's row wins.
            DataTable uniqueDataTable = dataTable.AsEnumerable()
                .GroupBy(x => x.Field<string>("URL"))
                .Select(g => g.First())
                .CopyToDataTable();

            Datatable.InsertIDFieldandValues(uniqueDataTable, out uniqueDataTable);
            DatasetConversion.ConvertDataTabletoCSV(uniqueDataTable, out csv);

            return csv;
        }

        private static void googleSettings(Google.Credentials credentials, Google.Parameters parameters,
            out CseResource.ListRequest listRequest)
        {
            // Both the API key and the search engine ID are required; the key goes to the service
            // and the engine ID becomes Cx below.
            if (credentials.ApiKey == null || credentials.SearchEngineId == null)
            {
                throw new ArgumentException("Google API key and search engine ID in credentials are obligatory.");
            }

            var service = new CustomsearchService(new BaseClientService.Initializer()
            {
                BaseUri = RENRENIA.api.ServiceAddress.Resolve("https://customsearch.googleapis.com/"),
                ApiKey = credentials.ApiKey
            });

            listRequest = service.Cse.List();
            // A missing Parameters object is rejected because the language in Lr is mandatory,
            // even though every other field is optional.
            if (parameters == null)
            {
                throw new ArgumentException("The parameter LR (language) is obligatory.");
            }
            else
            {
                // Each optional filter is copied only when it is non-empty, so null and "" both
                // mean the request does not set that filter.
                if (parameters.DateRestrict != null && parameters.DateRestrict != "")
                {
                    listRequest.DateRestrict = parameters.DateRestrict;
                }
                if (parameters.FileType != null && parameters.FileType != "")
                {
                    listRequest.FileType = parameters.FileType;
                }
                if (parameters.LinkSite != null && parameters.LinkSite != "")
                {
                    listRequest.LinkSite = parameters.LinkSite;
                }
                if (parameters.Lr != null && parameters.Lr != "")
                {
                    // Only the codes eng and spa are accepted and mapped to the engine's language
                    // restriction values; any other code throws.
                    if (parameters.Lr == "eng")
                    {
                        listRequest.Lr = "lang_en";
                    }
                    else if (parameters.Lr == "spa")
                    {
                        listRequest.Lr = "lang_es";
                    }
                    else
                    {
                        throw new ArgumentException("Wrong language.");
                    }
                }
                else
                {
                    throw new ArgumentException("The parameter LR (language) is obligatory.");
                }
                if (parameters.RelatedSite != null && parameters.RelatedSite != "")
                {
                    listRequest.RelatedSite = parameters.RelatedSite;
                }
                if (parameters.SiteSearch != null && parameters.SiteSearch != "")
                {
                    listRequest.SiteSearch = parameters.SiteSearch;
                }
                if (parameters.SiteSearchFilter != null && parameters.SiteSearchFilter != "")
                {
                    string siteSearchFilter = parameters.SiteSearchFilter.ToUpper();

                    if (siteSearchFilter == "E")
                    {
                        listRequest.SiteSearchFilter = CseResource.ListRequest.SiteSearchFilterEnum.E;
                    }
                    if (siteSearchFilter == "I")
                    {
                        listRequest.SiteSearchFilter = CseResource.ListRequest.SiteSearchFilterEnum.I;
                    }
                }
            }

            // Fixes the page size at 10, which the page arithmetic in googleSearch assumes, and
            // sets the engine ID and the safe-search level.
            listRequest.Num = 10;
            listRequest.Cx = credentials.SearchEngineId;
            listRequest.Safe = CseResource.ListRequest.SafeEnum.Active;
        }

        public static async Task<string> redditGetAccessToken(Reddit.Credentials credentials)
        {
            // Sends a password-grant token request: the app ID and secret go in Basic
            // authentication, and the user's name and password in the form body.
            var client = new HttpClient();
            var request = new HttpRequestMessage(HttpMethod.Post, RENRENIA.api.ServiceAddress.Resolve("https://www.reddit.com/api/v1/access_token"));

            request.Headers.TryAddWithoutValidation("User-Agent", credentials.UserAgent);

            // The Basic value is the Base64 of the ASCII bytes of app ID, a colon and app secret,
            // the usual client authentication form.
            var authString = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{credentials.AppID}:{credentials.AppSecret}"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", authString);

            var content = new FormUrlEncodedContent(new[]
            {
                new KeyValuePair<string, string>("grant_type", "password"),
                new KeyValuePair<string, string>("username", credentials.Username),
                new KeyValuePair<string, string>("password", credentials.Password)
            });
            request.Content = content;

            var response = await client.SendAsync(request).ConfigureAwait(false);
            // The body is read before the status check so that a failed request's message can
            // include the server's reply.
            string responseBody = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            if (!response.IsSuccessStatusCode)
            {
                throw new ArgumentException("Error in the request: " + response.StatusCode + Environment.NewLine + responseBody);
            }

            // The token is read from the access_token property, and a response without it, or with
            // an empty value, is rejected below.
            string accessToken = JObject.Parse(responseBody).Value<string>("access_token");

            if (string.IsNullOrEmpty(accessToken))
            {
                throw new ArgumentException("The token is null or empty.");
            }

            return accessToken;
        }
        private static string redditSearchPosts(Reddit.Credentials credentials, string query, string language,
            int maxNumPosts, string resourcesPath)
        {
            // Blocks on the search request, so an error status arrives here as an
            // AggregateException wrapping the ArgumentException.
            var jsonResponse = redditGetPosts(credentials, query, maxNumPosts).Result;

            var stb = new StringBuilder();
            int rows = 0;
            // Walks each post object under data.children and keeps only those that pass the
            // language check.
            foreach (var post in jsonResponse["data"]["children"])
            {
                bool isInSelectedLanguage = false;

                string title = post["data"]["title"].ToString().Trim();
                string text = post["data"]["selftext"].ToString();
                string textCheck = "";
                // A post with no body text gets "-" in the Text column, and its title is used for
                // language detection instead.
                if (string.IsNullOrEmpty(text))
                {
                    text = "-";
                    textCheck = title;
                }
                else
                {
                    // Replace tabs and newline characters with spaces to ensure a single line in the TSV file.
                    text = text.Replace("\t", " ").Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " ").Trim();
                    textCheck = text;
                }

                // NLP.CheckLanguage sets isInSelectedLanguage for the chosen text; the result
                // decides whether the post is written at all.
                NLP.CheckLanguage(textCheck, language, resourcesPath, out isInSelectedLanguage);

                if (isInSelectedLanguage)
                {
                    rows++;
                    string subreddit = post["data"]["subreddit"].ToString();
                    string id = post["data"]["id"].ToString();
                    // created_utc is parsed as whole Unix seconds and formatted by getDate as a
                    // UTC day.
                    string date = getDate(long.Parse(post["data"]["created_utc"].ToString()));
                    string author = post["data"]["author"].ToString();
                    string isVideo = post["data"]["is_video"].ToString();
                    string numComments = post["data"]["num_comments"].ToString();
                    // permalink is relative, so the site root is prefixed to make the Url column a
                    // full address.
                    string postUrl = "https://www.reddit.com" + post["data"]["permalink"].ToString();

                    stb.AppendLine(subreddit + "\t" + id + "\t" + date + "\t" + title + "\t" + author + "\t" + text + "\t" + isVideo +
                        "\t" + numComments + "\t" + postUrl);
                }
            }

            string result = "";
            // Returns "" when no post was kept, which the multi-query loop checks before parsing,
            // rather than a header with no rows.
            if (rows > 0)
            {
                result = "Subreddit\tPostID\tDate\tTitle\tAuthor\tText\tIsVideo\tNumComments\tUrl" + Environment.NewLine + stb.ToString();
            }

            return result;
        }

        private static async Task<JObject> redditGetPosts(Reddit.Credentials credentials, string query, int maxNumPosts)
        {
            // The query is URL-escaped and the search is limited to link results, with maxNumPosts
            // sent as the limit.
            string url = $"https://oauth.reddit.com/search?q={Uri.EscapeDataString(query)}&type=link&limit={maxNumPosts}";
            var client = new HttpClient();

            using (var request = new HttpRequestMessage(HttpMethod.Get, RENRENIA.api.ServiceAddress.Resolve(url)))
            {
                // Each call uses the bearer token from RedditGetAccessToken and the caller's user
                // agent.
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", credentials.AccessToken);
                request.Headers.TryAddWithoutValidation("User-Agent", credentials.UserAgent);

                var response = await client.SendAsync(request).ConfigureAwait(false);
                string responseBody = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                {
                    throw new ArgumentException("Error in the request: " + response.StatusCode + Environment.NewLine + responseBody);
                }

                // The whole body is parsed as one JSON object, and redditSearchPosts reads
                // data.children from it.
                return JObject.Parse(responseBody);
            }
        }

        private static string redditExtractComments(Reddit.Credentials credentials, string subreddit, string postID, int maxNumComments)
        {
            // Receives only top-level comment objects, at most maxNumComments of them, already
            // gathered from the first listing and any extra batches.
            var commentsJson = redditGetComments(credentials, subreddit, postID, maxNumComments).Result;

            var stb = new StringBuilder();
            int row = 0;
            foreach (var comment in commentsJson)
            {
                // The null-conditional skips comments whose body is missing, and empty bodies are
                // skipped too, so row counts only written comments.
                string body = comment["data"]["body"]?.ToString();
                if (!string.IsNullOrEmpty(body))
                {
                    row++;
                    string id = comment["data"]["id"].ToString();
                    string date = getDate(long.Parse(comment["data"]["created_utc"].ToString()));
                    string author = comment["data"]["author"].ToString();
                    // Replace tabs and newline characters with spaces
                    body = body.Replace("\t", " ").Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " ").Trim();
                    // Subreddit and post ID are repeated on every row so that comments from
                    // several posts stay attributable after merging.
                    stb.AppendLine(subreddit + "\t" + postID + "\t" + id + "\t" + date + "\t" + author + "\t" + body);
                }
            }

            string result = "";
            // As with posts, no comments means "" rather than a header-only string.
            if (row > 0)
            {
                result = "Subreddit\tPostID\tCommentID\tDate\tAuthor\tComment" + Environment.NewLine + stb.ToString();
            }

            return result;
        }

        private static async Task<JArray> redditGetComments(Reddit.Credentials credentials, string subreddit,
            string postId, int maxNumComments)
        {
            // depth=1 asks for top-level comments only, raw_json=1 requests unescaped text, and
            // limit carries maxNumComments.
            string url = $"https://oauth.reddit.com/r/{subreddit}/comments/{postId}?limit={maxNumComments}&depth=1&raw_json=1";

            using (var httpClient = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Get, RENRENIA.api.ServiceAddress.Resolve(url)))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", credentials.AccessToken);
                request.Headers.TryAddWithoutValidation("User-Agent", credentials.UserAgent);

                var response = await httpClient.SendAsync(request).ConfigureAwait(false);
                var responseBody = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                    throw new ArgumentException("Error in the request: " + response.StatusCode + Environment.NewLine + responseBody);

                // The comments endpoint replies with a JSON array, so anything else, such as an
                // object or an HTML page, is rejected with its body attached.
                if (!responseBody.TrimStart().StartsWith("["))
                    throw new ArgumentException("Unexpected API response: no JSON array." + Environment.NewLine + responseBody);

                // The second element of the array holds the comment listing, and its children are
                // the entries handled below.
                var commentData = JArray.Parse(responseBody)[1]["data"]["children"] as JArray;

                List<JToken> allTopLevel = new List<JToken>();
                List<string> moreIds = new List<string>();

                // Entries of kind t1 are comments and are kept in order; entries of kind more
                // carry the IDs of comments not included in this page.
                foreach (var c in commentData)
                {
                    var kind = (string)c["kind"];
                    var data = c["data"];
                    if (kind == "t1")
                    {
                        allTopLevel.Add(c);
                    }
                    else if (kind == "more")
                    {
                        var children = data["children"]?.Select(x => (string)x).ToList();
                        if (children != null)
                            moreIds.AddRange(children);
                    }
                }

                // Extra batches are fetched only when IDs are pending and the limit has not
                // already been reached by the first page.
                if (moreIds.Count > 0 && allTopLevel.Count < maxNumComments)
                {
                    // IDs go out in chunks of 100; for example, 250 pending IDs give chunks of
                    // 100, 100 and 50, unless the limit is reached first.
                    for (int i = 0; i < moreIds.Count; i += 100)
                    {
                        if (allTopLevel.Count >= maxNumComments)
                            break;

                        var chunk = moreIds.Skip(i).Take(100);
                        var childrenParam = string.Join(",", chunk);
                        // The post's ID with the t3_ prefix identifies the link whose comment IDs
                        // are being expanded.
                        string moreUrl = $"https://oauth.reddit.com/api/morechildren?api_type=json&raw_json=1&link_id=t3_{postId}&children={childrenParam}";

                        using (var moreReq = new HttpRequestMessage(HttpMethod.Get, RENRENIA.api.ServiceAddress.Resolve(moreUrl)))
                        {
                            moreReq.Headers.Authorization = new AuthenticationHeaderValue("Bearer", credentials.AccessToken);
                            moreReq.Headers.TryAddWithoutValidation("User-Agent", credentials.UserAgent);

                            var moreResp = await httpClient.SendAsync(moreReq).ConfigureAwait(false);
                            var moreBody = await moreResp.Content.ReadAsStringAsync().ConfigureAwait(false);

                            if (!moreResp.IsSuccessStatusCode)
                                throw new ArgumentException("Error fetching more comments: "
                                    + moreResp.StatusCode + Environment.NewLine + moreBody);

                            var moreJson = JObject.Parse(moreBody);
                            // The null-conditional chain tolerates replies without
                            // json.data.things, and such a batch adds nothing.
                            var things = moreJson["json"]?["data"]?["things"] as JArray;
                            if (things != null)
                            {
                                foreach (var item in things)
                                {
                                    // Only t1 items are kept, and the count is checked after each
                                    // one so the batch stops as soon as the limit is reached.
                                    if ((string)item["kind"] == "t1")
                                        allTopLevel.Add(item);

                                    if (allTopLevel.Count >= maxNumComments)
                                        break;
                                }
                            }
                        }

                        // A one-second pause follows every extra batch, including the last one
                        // fetched.
                        await Task.Delay(1000);
                    }
                }

                // Final cap so the returned array never holds more than maxNumComments items,
                // whatever the first page and the batches produced.
                if (allTopLevel.Count > maxNumComments)
                {
                    allTopLevel = allTopLevel.Take(maxNumComments).ToList();
                }

                return new JArray(allTopLevel);
            }
        }

        private static string getDate(long unixTimestamp)
        {
            // Unix seconds are read as UTC and shown as day, month and year; 0 becomes 01/01/1970.
            DateTime postDate = DateTimeOffset.FromUnixTimeSeconds(unixTimestamp).UtcDateTime;
            return postDate.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Returns a new table: all rows of table1, then all rows of table2, in the first non-empty
        /// table's schema. It returns null when both are null or empty.
        /// </summary>
        private static DataTable mergeTables(DataTable table1, DataTable table2)
        {
            DataTable table = null;

            if (table1 == null || table1.Rows.Count == 0)
            {
                if (table2 != null && table2.Rows.Count > 0)
                {
                    // When table1 has no rows, the result copies table2's schema and rows instead,
                    // so an empty first result does not fix the layout.
                    table = table2.Clone();

                    foreach (DataRow row in table2.Rows)
                    {
                        table.ImportRow(row);
                    }
                }
            }
            else
            {
                // Clone copies only the column schema, and ImportRow then copies each row's values
                // into it, leaving both input tables unchanged.
                table = table1.Clone();

                foreach (DataRow row in table1.Rows)
                {
                    table.ImportRow(row);
                }

                if (table2 != null && table2.Rows.Count > 0)
                {
                    foreach (DataRow row in table2.Rows)
                    {
                        table.ImportRow(row);
                    }
                }
            }

            return table;
        }
        /// <summary>
        /// Same merge as mergeTables, but rows of table2 whose Subreddit and PostID pair already
        /// occurs are skipped; both tables must have those two columns.
        /// </summary>
        private static DataTable mergeTablesIgnoreDuplicates(DataTable table1, DataTable table2)
        {
            DataTable table = null;

            if (table1 == null || table1.Rows.Count == 0)
            {
                if (table2 != null && table2.Rows.Count > 0)
                {
                    // With an empty table1, table2 is copied whole without deduplication, so
                    // repeats inside table2 itself are kept in this branch.
                    table = table2.Clone();

                    foreach (DataRow row in table2.Rows)
                    {
                        table.ImportRow(row);
                    }
                }
            }
            else
            {
                table = table1.Clone();

                foreach (DataRow row in table1.Rows)
                {
                    table.ImportRow(row);
                }

                if (table2 != null && table2.Rows.Count > 0)
                {
                    string columnA = "Subreddit";
                    string columnB = "PostID";

                    // The key set is seeded from table1 only, so duplicates already inside table1
                    // stay.
                    var existingKeys = new HashSet<(object, object)>(
                        table1.AsEnumerable().Select(r => (r[columnA], r[columnB]))
                    );

                    foreach (DataRow row in table2.Rows)
                    {
                        var key = (row[columnA], row[columnB]);
                        if (!existingKeys.Contains(key))
                        {
                            table.ImportRow(row);
                            // Each imported key is added, so a pair repeated within table2 is also
                            // imported only once.
                            existingKeys.Add(key);
                        }
                    }
                }
            }

            return table;
        }

        private static async Task<Tuple<JArray, string>> wikipediaSearch(string query, string language, int limit)
        {
            if (string.IsNullOrEmpty(query))
            {
                throw new ArgumentException("The query is required.");
            }

            // The language code becomes the subdomain, so the search runs against that language's
            // edition of Wikipedia.
            string baseUrl = $"https://{language}.wikipedia.org/";

            using (var client = new HttpClient())
            {
                // The query is URL-escaped and limit caps the pages returned, already checked to
                // lie between 1 and 100.
                string searchQuery = $"w/rest.php/v1/search/page?q={Uri.EscapeDataString(query)}&limit={limit}";

                using (var request = new HttpRequestMessage(new HttpMethod("GET"), RENRENIA.api.ServiceAddress.Resolve(baseUrl + searchQuery)))
                {
                    // The request sends a fixed User-Agent header with every search.
                    request.Headers.UserAgent.ParseAdd("TexMiLab_Wikipedia_Query/0.0");
                    var response = await client.SendAsync(request).ConfigureAwait(false);

                    if (response == null)
                        return null;

                    // A non-success status throws with an "ERROR: " prefix and the reason phrase.
                    if (!response.IsSuccessStatusCode)
                        throw new ArgumentException("ERROR: " + response.ReasonPhrase);

                    string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // An empty body, or JSON without a pages array, gives null, which the callers
                    // treat as no results.
                    if (string.IsNullOrWhiteSpace(json))
                        return null;

                    JObject data = JObject.Parse(json);

                    if (data == null)
                        return null;

                    JArray searchResults = data["pages"] as JArray;

                    if (searchResults == null)
                        return null;

                    // The base URL is returned with the pages so that wikipediaPrepareResult can
                    // build each page's address.
                    return Tuple.Create(searchResults, baseUrl);
                }
            }
        }
        private static string wikipediaPrepareResult(JArray searchResults, string baseUrl)
        {
            var stringBuilder = new StringBuilder();

            foreach (var result in searchResults)
            {
                // Each field is read with the null-conditional operator, and pages lacking an id,
                // title or excerpt are left out.
                var pageId = result["id"]?.Value<long?>();
                string title = result["title"]?.Value<string>();
                string snippet = result["excerpt"]?.Value<string>();

                if (pageId.HasValue && title != null && snippet != null)
                {
                    // Replace tabs and newline characters with spaces to ensure a single line in the TSV file.
                    title = title.Replace("\t", " ").Replace("\r", " ").Replace("\n", " ").Trim();
                    snippet = snippet.Replace("\t", " ").Replace("\r", " ").Replace("\n", " ").Trim();

                    // Remove the specified part from the snippet
                    snippet = snippet.Replace("<span class=\"searchmatch\">", "").Replace("</span>", "");

                    // The page address is the base URL followed by ?curid= and the numeric page
                    // id, which does not depend on the title.
                    string url = baseUrl + "?curid=" + pageId.Value;
                    stringBuilder.AppendLine($"{pageId.Value}\t{url}\t{title}\t{snippet}");
                }
            }

            // Trim drops the trailing line break, so a search whose pages were all left out yields
            // "".
            return stringBuilder.ToString().Trim();
        }

        private static void wikipediaSearchSettings(string language, int limit, out string lang)
        {
            // Accepts only the codes eng and spa, the same ones the Google path takes, and turns
            // them into Wikipedia subdomain codes.
            if (language == "eng")
            {
                lang = "en";
            }
            else if (language == "spa")
            {
                lang = "es";
            }
            else
            {
                throw new ArgumentException("Wrong language.");
            }

            // The limit is checked after the language, so a bad language is reported first when
            // both are wrong.
            if (limit < 1 || limit > 100)
            {
                throw new ArgumentException("The number of pages that can be returned by one query should be between 1 and 100.");
            }
        }

        private static string wikipediaShowResult(string result)
        {
            // The header names the four fields written by wikipediaPrepareResult, so the
            // conversion yields named columns.
            result = "PageID\tURL\tTitle\tSnippet" + Environment.NewLine + result;

            DatasetConversion.ConvertCSVToDataTable(result, out DataTable dataTable);

            // Grouping on PageID keeps the first row for each page, so a page found by two queries
            // appears once. CopyToDataTable needs at least one row, and the callers only get here
            // with non-empty text.
            DataTable uniqueDataTable = dataTable.AsEnumerable()
                .GroupBy(x => x.Field<string>("PageID"))
                .Select(g => g.First())
                .CopyToDataTable();

            Datatable.InsertIDFieldandValues(uniqueDataTable, out uniqueDataTable);
            DatasetConversion.ConvertDataTabletoCSV(uniqueDataTable, out result);

            return result;
        }

        private static Dictionary<string, long> CollectYouTubeVideoIDs(YouTubeService youtubeService,
            global::Google.Apis.YouTube.v3.Data.SearchListResponse searchListResponse, int numVideos)
        {
            // Only search items of kind youtube#video carry a video ID, so other kinds are
            // filtered out before the statistics lookup.
            var allVideoIds = searchListResponse.Items
                .Where(i => i.Id.Kind == "youtube#video")
                .Select(i => i.Id.VideoId)
                .ToList();
            
            var statsDict = new Dictionary<string, long>();
            var idsToQueryStats = allVideoIds.Take(numVideos);

            // One videos.list call with comma-joined IDs fetches statistics for up to numVideos
            // videos at once, rather than one call per video.
            var videosRequest = youtubeService.Videos.List("statistics");
            videosRequest.Id = string.Join(",", idsToQueryStats);
            var videosResponse = videosRequest.Execute();

            foreach (var video in videosResponse.Items)
            {
                long comments = 0;
                // Videos without a comment count, for example when the count is not reported, are
                // recorded as 0.
                if (video.Statistics.CommentCount.HasValue)
                {
                    comments = (long)video.Statistics.CommentCount.Value;
                }
                statsDict[video.Id] = comments;
            }

            return statsDict;
        }

        private static async Task DownloadMultipleYouTubeVideos(string[] videoIDs, string folder)
        {
            // SemaphoreSlim with 2 slots lets at most two downloads run at once, while the other
            // tasks wait in WaitAsync.
            int maxConcurrentDownloads = 2;
            var semaphore = new SemaphoreSlim(maxConcurrentDownloads);
            var tasks = new List<Task>();

            foreach (var videoID in videoIDs)
            {
                tasks.Add(Task.Run(async () =>
                {
                    await semaphore.WaitAsync();
                    try
                    {
                        string filePath = Path.Combine(folder, $"{videoID}.mp4");
                        // Each video is written to the folder under its ID with the .mp4
                        // extension, replacing an existing file if the download library
                        // overwrites.
                        await DownloadYouTubeVideo(videoID, filePath);
                    }
                    finally
                    {
                        // Releasing in finally frees the slot even when a download throws, so the
                        // remaining videos are not blocked.
                        semaphore.Release();
                    }
                }));
            }

            // WhenAll waits for every task and then rethrows the first failure, so one failed
            // video fails the call after the others have finished.
            await Task.WhenAll(tasks);
        }
        private static async Task DownloadYouTubeVideo(string videoID, string fullPath)
        {
            var youtube = new YoutubeClient();

            // Reads the list of available streams and keeps only muxed ones, which carry audio and
            // video together in one file.
            var streamManifest = await youtube.Videos.Streams.GetManifestAsync(videoID);
            // Among the MP4 muxed streams, the highest video quality is chosen; no match makes the
            // video fail with an ArgumentException.
            var streamInfo = streamManifest.GetMuxedStreams()
                .Where(s => s.Container == YoutubeExplode.Videos.Streams.Container.Mp4)
                .OrderByDescending(s => s.VideoQuality)
                .FirstOrDefault();

            if (streamInfo == null)
            {
                throw new ArgumentException($"No suitable stream found for video {videoID}.");
            }

            await youtube.Videos.Streams.DownloadAsync(streamInfo, fullPath);
        }

        private static void GetYouTubeComments(YouTubeService youtubeService, string videoID, int numComments,
            out List<(string Text, string Date)> comments, out string error)
        {
            comments = new List<(string Text, string Date)>();
            error = "";

            try
            {
                var commentRequest = youtubeService.CommentThreads.List("snippet");

                commentRequest.VideoId = videoID;
                // The first page asks for at most 100 results, or fewer when fewer comments are
                // wanted.
                commentRequest.MaxResults = Math.Min(100, numComments);
                commentRequest.Order = CommentThreadsResource.ListRequest.OrderEnum.Time;

                string nextPageToken = null;

                // Pages are read until numComments comments are collected or no next page token is
                // returned. For example, 250 comments take pages of 100, 100 and 50.
                while (comments.Count < numComments)
                {
                    commentRequest.PageToken = nextPageToken;
                    var response = commentRequest.Execute();

                    foreach (var item in response.Items)
                    {
                        var snippet = item.Snippet.TopLevelComment.Snippet;
                        // Only the top-level comment of each thread is read, and its original text
                        // is cleaned before storage.
                        TextModification.CleanDocument(snippet.TextOriginal, out string commentText);

                        string commentDate = "-";
                        if (snippet.PublishedAtDateTimeOffset.HasValue)
                        {
                            // The date is the clock time carried by the offset, formatted as
                            // year-month-day, and "-" stands in when the API gives no publish
                            // time.
                            commentDate = snippet.PublishedAtDateTimeOffset.Value.DateTime.ToString("yyyy-MM-dd");
                        }

                        comments.Add((commentText, commentDate));
                        if (comments.Count >= numComments)
                        {
                            break;
                        }
                    }

                    nextPageToken = response.NextPageToken;
                    if (string.IsNullOrEmpty(nextPageToken))
                    {
                        break;
                    }

                    // The next page size shrinks to the comments still needed, and a one-second
                    // pause follows before the next request.
                    long remainingComments = numComments - comments.Count;
                    commentRequest.MaxResults = Math.Min(100, remainingComments);
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                // Failures are turned into the error string instead of being thrown. The caller
                // skips Forbidden replies and aborts on any other failure.
                if (ex.Message.Contains("HttpStatusCode is Forbidden"))
                {
                    error = "[IGNORE]";
                }
                else
                {
                    error = "ERROR: " + ex.Message;
                }
            }
        }

        private static List<string> GetYouTubeVideos(YouTubeService youtubeService, string searchTerm, string language, int numVideos)
        {
            // One search.list call of type video returns up to numVideos results ranked with the
            // given relevance language.
            var searchRequest = youtubeService.Search.List("snippet");

            searchRequest.Q = searchTerm;
            searchRequest.RelevanceLanguage = language;
            searchRequest.MaxResults = numVideos;
            searchRequest.Type = "video";

            var searchResponse = searchRequest.Execute();

            // The comment counts come from a second request made for the same search response.
            var videoStats = CollectYouTubeVideoIDs(youtubeService, searchResponse, numVideos);

            var videos = new List<string>();
            foreach (var searchResult in searchResponse.Items)
            {
                if (searchResult.Id.Kind == "youtube#video")
                {
                    var videoId = searchResult.Id.VideoId;

                    var title = searchResult.Snippet.Title;
                    // Titles and descriptions are HTML-decoded before cleaning, and an empty
                    // result becomes "-" so every column has a value.
                    title = WebUtility.HtmlDecode(title);
                    TextModification.CleanDocument(title, out title);
                    if (string.IsNullOrWhiteSpace(title))
                    {
                        title = "-";
                    }

                    var description = searchResult.Snippet.Description;
                    description = WebUtility.HtmlDecode(description);
                    TextModification.CleanDocument(description, out description);
                    if (string.IsNullOrWhiteSpace(description))
                    {
                        description = "-";
                    }

                    // Published date
                    string publishedDateString = "-";
                    if (searchResult.Snippet.PublishedAtDateTimeOffset.HasValue)
                    {
                        publishedDateString = searchResult.Snippet.PublishedAtDateTimeOffset.Value.DateTime.ToString("yyyy-MM-dd");
                    }

                    // Number of comments
                    long commentCount = 0;
                    // A video absent from the statistics result, or without a count there, gets 0
                    // comments.
                    if (videoStats.ContainsKey(videoId))
                    {
                        commentCount = videoStats[videoId];
                    }

                    // Five tab-joined fields: ID, title, description, date and comment count. The
                    // caller splits the ID off at the first tab.
                    var lineOfData = string.Format("{0}\t{1}\t{2}\t{3}\t{4}",
                        videoId, title, description, publishedDateString, commentCount);

                    videos.Add(lineOfData);
                }
            }

            return videos;
        }

        private static async Task ValidateVideoDurations(string[] videoIDs, TimeSpan maxDuration)
        {
            var youtube = new YoutubeClient();

            foreach (var videoID in videoIDs)
            {
                // Videos are checked one at a time, and the first one that is too long or has
                // unknown length stops the check with an exception.
                var v = await youtube.Videos.GetAsync(videoID);
                if (v.Duration == null)
                {
                    throw new Exception($"The video '{videoID}' has unknown duration.");
                }

                if (v.Duration > maxDuration)
                {
                    throw new Exception($"The video '{videoID}' is too long ({v.Duration}). Max allowed: {maxDuration}.");
                }
            }
        }

        // NESTED CLASSES
        public class Google
        {
            /// <summary>
            /// Both fields are required by googleSettings: ApiKey authenticates the service and
            /// SearchEngineId becomes the Cx of every request.
            /// </summary>
            public class Credentials
            {
                public string ApiKey;
                public string SearchEngineId;

                public Credentials() { }
                public Credentials(string apiKey, string searchEngineId)
                {
                    ApiKey = apiKey;
                    SearchEngineId = searchEngineId;
                }
            }
            /// <summary>
            /// The four term fields map onto the search request's term fields; at least one must be
            /// non-empty, and null or "" fields are left unset.
            /// </summary>
            public class Query
            {
                public string ExactTerms;
                public string ExcludeTerms;
                public string OrTerms;
                public string Q;

                public Query() { }
                public Query(string exactTerms, string excludeTerms, string orTerms, string q)
                {
                    ExactTerms = exactTerms;
                    ExcludeTerms = excludeTerms;
                    OrTerms = orTerms;
                    Q = q;
                }
            }
            public class Parameters
            {
                public string DateRestrict;
                public string FileType;
                public string LinkSite;
                public string Lr;
                public string RelatedSite;
                public string SiteSearch;
                public string SiteSearchFilter;

                public Parameters() { }
                public Parameters(string dateRestrict, string fileType, string linkSite, string lr,
                    string relatedSite, string siteSearch, string siteSearchFilter)
                {
                    DateRestrict = dateRestrict;
                    FileType = fileType;
                    LinkSite = linkSite;
                    Lr = lr;
                    RelatedSite = relatedSite;
                    SiteSearch = siteSearch;
                    SiteSearchFilter = siteSearchFilter;
                }
            }
        }
        /// <summary>
        /// Groups the credential data used by the Reddit methods.
        /// </summary>
        public class Reddit
        {
            /// <summary>
            /// Username, Password, AppID and AppSecret are needed only to obtain a token; UserAgent
            /// and AccessToken are sent on every search and comment request.
            /// </summary>
            public class Credentials
            {
                public string Username;
                public string Password;
                public string UserAgent;
                public string AppID;
                public string AppSecret;
                public string AccessToken;

                public Credentials() { }
                public Credentials(string username, string password, string userAgent, string appId, string appSecret,
                    string accessToken)
                {
                    Username = username;
                    Password = password;
                    UserAgent = userAgent;
                    AppID = appId;
                    AppSecret = appSecret;
                    AccessToken = accessToken;
                }
            }
        }
        /// <summary>
        /// Groups the credential data used by the YouTube API methods.
        /// </summary>
        public class YouTube
        {
            /// <summary>
            /// ApiKey and ApplicationName are passed to each YouTubeService built for the search
            /// and comment calls; downloads and duration checks do not use them.
            /// </summary>
            public class Credentials
            {
                public string ApiKey;
                public string ApplicationName;

                public Credentials() { }
                public Credentials(string apiKey, string applicationName)
                {
                    ApiKey = apiKey;
                    ApplicationName = applicationName;
                }
            }
        }
    }
}
