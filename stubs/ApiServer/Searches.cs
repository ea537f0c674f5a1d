// Stand-in for the search services (OpenAlex works, Reddit token/search/comments/more-children, Wikipedia page search,
// Google Custom Search, YouTube search/videos/comment threads, GDELT articles, NewsAPI sources and articles): the hits are built
// from the query (titles, texts, identifiers, dates and counts all follow from its words and their hash), in each service's JSON.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ApiServer
{
    public static class Searches
    {
        private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // ---------------------------------------------------------------- OpenAlex: GET /works?search=&filter=publication_year:A-B&page=&per-page=
        public static Response OpenAlex(Request r)
        {
            if (r.Path != "/works") return Response.Error(404, "Unknown OpenAlex path " + r.Path);
            string search = r.Q("search");
            if (string.IsNullOrWhiteSpace(search)) return Response.Error(400, "search is required");

            int fromYear = 1990, toYear = DateTime.UtcNow.Year;
            // Only a publication_year range or single year is read from the filter; any other
            // filter is ignored.
            Match years = Regex.Match(r.Q("filter") ?? "", @"publication_year:(\d{4})(?:-(\d{4}))?");
            if (years.Success)
            {
                fromYear = int.Parse(years.Groups[1].Value);
                toYear = years.Groups[2].Success ? int.Parse(years.Groups[2].Value) : fromYear;
            }

            // per-page is not capped here, whereas OpenAlex rejects values above 200. The total is
            // only 3 to 10 works.
            int page = Math.Max(1, r.Int("page", 1)), perPage = Math.Max(1, r.Int("per-page", 25));
            var words = Text.Tokens(search).Where(t => t.All(char.IsLetterOrDigit)).ToList();
            int total = 3 + Text.Hash(search.ToLowerInvariant()) % 8;

            var results = new List<object>();
            for (int k = (page - 1) * perPage; k < Math.Min(total, page * perPage); k++)
            {
                string key = search.ToLowerInvariant() + "#" + k;
                string word = words.Count > 0 ? words[k % words.Count] : "science";
                string title = k % 2 == 0 ? Text.Capitalize(search.Trim()) + ": a review of " + word + " (" + (k + 1) + ")"
                                          : "Studies on " + word + " and " + search.Trim() + " (" + (k + 1) + ")";
                results.Add(new
                {
                    id = "https://openalex.org/W" + (1000000 + Text.Hash(key) % 9000000),
                    doi = "https://doi.org/10.5555/" + Text.Id(key, 8),
                    title = title,
                    display_name = title,
                    publication_year = fromYear + Text.Hash(key) % (toYear - fromYear + 1),
                    type = k % 3 == 2 ? "book-chapter" : "article",
                    primary_location = new { source = new { display_name = "Journal of " + Text.Capitalize(word) + " Studies" } },
                    relevance_score = Math.Round(100.0 * words.Count / (k + 1), 3)
                });
            }

            return Response.Json(new { meta = new { count = total, page = page, per_page = perPage }, results = results });
        }

        // ---------------------------------------------------------------- Reddit
        public static Response Reddit(Request r)
        {
            if (r.Host == "www.reddit.com" && r.Path == "/api/v1/access_token")
            {
                string basic = r.Headers["Authorization"] ?? "";
                // Any non-empty username and password get a token: the credentials are never
                // checked, and the token is only derived from them and the app string.
                if (!basic.StartsWith("Basic ") || r.F("grant_type") != "password" || string.IsNullOrEmpty(r.F("username")) || string.IsNullOrEmpty(r.F("password")))
                    return Response.Json(new { error = "invalid_grant" }, 401);
                string app = Encoding.ASCII.GetString(Convert.FromBase64String(basic.Substring(6)));
                return Response.Json(new { access_token = "tk-" + Text.Id(app + "|" + r.F("username") + "|" + r.F("password"), 24), token_type = "bearer", expires_in = 86400, scope = "*" });
            }

            string auth = r.Headers["Authorization"] ?? "";
            // Any bearer token that is not empty is accepted.
            if (!auth.StartsWith("Bearer ") || auth.Length <= 7) return Response.Json(new { message = "Unauthorized", error = 401 }, 401);

            if (r.Path == "/search")
            {
                string q = r.Q("q") ?? "";
                int limit = Math.Min(100, Math.Max(1, r.Int("limit", 25)));
                int count = Math.Min(limit, 3 + Text.Hash(q) % 4);
                string sub = Text.KeyWords(q, 1).FirstOrDefault() ?? "all";
                var children = new List<object>();
                for (int k = 0; k < count; k++)
                {
                    string id = Text.Id(q + "#post" + k, 6);
                    bool spanish = k == count - 1;
                    string title = spanish ? "¿Qué opinan ustedes sobre " + q + "?" : "What do you think about " + q + "? (thread " + (k + 1) + ")";
                    string text = k == 0 ? "" : spanish
                        ? "Estoy leyendo mucho sobre " + q + " y me gustaría saber qué piensan ustedes de este tema tan interesante."
                        : "I have been reading a lot about " + q + " lately and I would like to know what you all think about it.\nShare your views.";
                    children.Add(new { kind = "t3", data = new {
                        subreddit = sub, id = id, title = title, selftext = text, author = "user_" + Text.Id(id, 5),
                        created_utc = 1700000000L + Text.Hash(id) % 30000000, is_video = k % 3 == 2, num_comments = comments(id),
                        permalink = "/r/" + sub + "/comments/" + id + "/" + Text.Slug(q) + "/" } });
                }
                // after is always null, so a search never has a second page.
                return Response.Json(new { kind = "Listing", data = new { after = (string)null, children = children } });
            }

            Match post = Regex.Match(r.Path, @"^/r/([^/]+)/comments/([^/]+)");
            if (post.Success)
            {
                string sub = post.Groups[1].Value, id = post.Groups[2].Value;
                int limit = Math.Max(1, r.Int("limit", 200));
                // At most three comments are sent in full whatever limit asks. The rest are listed
                // in a "more" item, so a client gets them only through /api/morechildren; Reddit
                // sends many more in the first listing.
                int total = comments(id), shown = Math.Min(Math.Min(limit, total), 3);
                var children = new List<object>();
                for (int j = 0; j < shown; j++) children.Add(comment(id, commentId(id, j)));
                if (total > shown)
                    children.Add(new { kind = "more", data = new { count = total - shown, children = Enumerable.Range(shown, total - shown).Select(j => commentId(id, j)).ToArray() } });

                var listing = new { kind = "Listing", data = new { children = new[] { new { kind = "t3", data = new { id = id, subreddit = sub } } } } };
                return Response.Json(new object[] { listing, new { kind = "Listing", data = new { children = children } } });
            }

            if (r.Path == "/api/morechildren")
            {
                string link = (r.Q("link_id") ?? "").Replace("t3_", "");
                // Each id listed in children gets a comment built from the post and that id,
                // without checking that the id belongs to the post.
                var things = (r.Q("children") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(c => comment(link, c)).ToList();
                return Response.Json(new { json = new { errors = new object[0], data = new { things = things } } });
            }

            return Response.Error(404, "Unknown Reddit path " + r.Path);
        }

        private static int comments(string postId) { return 2 + Text.Hash(postId) % 6; }

        private static string commentId(string postId, int j) { return Text.Id(postId + "#c" + j, 7); }

        private static object comment(string postId, string id)
        {
            string[] openings = { "I agree with this post", "Not sure about that", "Great point", "Thanks for sharing" };
            return new { kind = "t1", data = new {
                id = id, author = "commenter_" + Text.Id(id, 4), created_utc = 1700000000L + Text.Hash(id) % 30000000,
                body = openings[Text.Hash(id) % openings.Length] + ", comment " + id + " on post " + postId + ".\nIt made me think." } };
        }

        // ---------------------------------------------------------------- Wikipedia: GET /w/rest.php/v1/search/page?q=&limit=
        public static Response Wikipedia(Request r)
        {
            if (r.Path != "/w/rest.php/v1/search/page") return Response.Error(404, "Unknown Wikipedia path " + r.Path);
            string q = (r.Q("q") ?? "").Trim();
            bool spanish = r.Host.StartsWith("es.");
            // At most five pages are returned whatever limit asks, and all are built from the
            // query text alone.
            int count = Math.Min(Math.Max(1, r.Int("limit", 10)), 2 + Text.Hash(q.ToLowerInvariant()) % 4);
            string[] kinds = spanish ? new[] { "", " (historia)", " (sociedad)", " (economía)", " (política)" }
                                     : new[] { "", " (history)", " (society)", " (economy)", " (politics)" };
            var pages = Enumerable.Range(0, count).Select(k => new
            {
                id = 10000 + Text.Hash(r.Host + q.ToLowerInvariant() + k) % 900000,
                key = Text.Slug(q + kinds[k % kinds.Length]),
                title = Text.Title(q) + kinds[k % kinds.Length],
                excerpt = (spanish ? "Artículo sobre <span class=\"searchmatch\">" + q + "</span>, su contexto y su evolución"
                                   : "Article about <span class=\"searchmatch\">" + q + "</span>, its context and its development") + (k == 0 ? "" : " " + kinds[k % kinds.Length].Trim(' ', '(', ')')),
                description = spanish ? "tema " + (k + 1) : "topic " + (k + 1)
            }).ToList();
            return Response.Json(new { pages = pages });
        }

        // ---------------------------------------------------------------- Google Custom Search: GET /customsearch/v1?key=&cx=&q=&start=&num=
        public static Response Google(Request r)
        {
            if (string.IsNullOrEmpty(r.Q("key"))) return Response.Error(403, "The request is missing a valid API key.");
            if (string.IsNullOrEmpty(r.Q("cx"))) return Response.Error(400, "Missing cx (search engine ID).");
            string terms = string.Join(" ", new[] { r.Q("q"), r.Q("exactTerms"), r.Q("orTerms") }.Where(t => !string.IsNullOrEmpty(t)));
            if (terms == "") return Response.Error(400, "Missing query.");

            int total = 12 + Text.Hash(terms.ToLowerInvariant()) % 15;
            // Google serves no result past the hundredth. Here the only bound is total, which is
            // between 12 and 26, so for example start=21 and num=10 may still return items 21 to
            // 26.
            int start = Math.Max(1, r.Int("start", 1)), num = Math.Min(10, Math.Max(1, r.Int("num", 10)));
            string site = r.Q("siteSearchFilter") != "e" && !string.IsNullOrEmpty(r.Q("siteSearch")) ? r.Q("siteSearch") : null;
            string language = r.Q("lr") == "lang_es" ? "es" : "en";

            var items = new List<object>();
            for (int pos = start; pos < start + num && pos <= total; pos++)
            {
                string host = site ?? Text.Slug(Text.KeyWords(terms, 1).FirstOrDefault() ?? "web") + (pos % 3 + 1) + ".example.org";
                items.Add(new
                {
                    title = Text.Title(terms) + " - result " + pos,
                    link = "https://" + host + "/" + language + "/" + Text.Slug(terms) + "/" + pos,
                    snippet = (language == "es" ? "Página sobre " : "Page about ") + terms + (r.Q("excludeTerms") != null ? " (without " + r.Q("excludeTerms") + ")" : "") + ", number " + pos + "."
                });
            }

            var answer = new Dictionary<string, object> { { "kind", "customsearch#search" }, { "searchInformation", new { totalResults = total.ToString() } } };
            if (items.Count > 0) answer["items"] = items;
            return Response.Json(answer);
        }

        // ---------------------------------------------------------------- YouTube Data API v3
        public static Response YouTube(Request r)
        {
            if (string.IsNullOrEmpty(r.Q("key"))) return Response.Error(403, "The request is missing a valid API key.");
            string resource = r.Path.Substring(r.Path.LastIndexOf('/') + 1);

            if (resource == "search")
            {
                string q = r.Q("q") ?? "";
                // pageToken is ignored and no nextPageToken is returned, so a search has a single
                // page of 1 to 6 videos.
                int count = Math.Min(Math.Max(1, r.Int("maxResults", 5)), 3 + Text.Hash(q.ToLowerInvariant()) % 4);
                bool spanish = r.Q("relevanceLanguage") == "es";
                var items = Enumerable.Range(0, count).Select(k =>
                {
                    string id = Text.Id(q.ToLowerInvariant() + "#video" + k, 11);
                    return new
                    {
                        id = new { kind = "youtube#video", videoId = id },
                        snippet = new
                        {
                            title = (spanish ? "Vídeo sobre " : "Video about ") + q + " &amp; more #" + (k + 1),
                            description = k == 1 ? "" : (spanish ? "En este vídeo hablamos de " : "In this video we talk about ") + q + ".",
                            publishedAt = Text.Iso(epoch.AddSeconds(1600000000L + Text.Hash(id) % 100000000))
                        }
                    };
                }).ToList();
                return Response.Json(new { kind = "youtube#searchListResponse", items = items });
            }

            if (resource == "videos")
            {
                var items = (r.Q("id") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(id => new { id = id, statistics = new { commentCount = videoComments(id).ToString() } }).ToList();
                return Response.Json(new { kind = "youtube#videoListResponse", items = items });
            }

            if (resource == "commentThreads")
            {
                string video = r.Q("videoId") ?? "";
                int total = videoComments(video);
                if (total == 0)
                    return Response.Json(new { error = new { code = 403, message = "The video identified by the videoId parameter has disabled comments.",
                        errors = new[] { new { reason = "commentsDisabled" } } } }, 403);

                int start = 0;
                // Page tokens here are "p" followed by the offset, for example p20 for the third
                // page of ten. A token whose tail is not a number leaves start at 0.
                int.TryParse((r.Q("pageToken") ?? "p0").Substring(1), out start);
                int size = Math.Min(100, Math.Max(1, r.Int("maxResults", 20)));
                int end = Math.Min(total, start + size);
                var items = Enumerable.Range(start, end - start).Select(j => new
                {
                    snippet = new { topLevelComment = new { snippet = new
                    {
                        textOriginal = "Comment " + (j + 1) + " on video " + video + ":\tnice one",
                        publishedAt = Text.Iso(epoch.AddSeconds(1650000000L + Text.Hash(video + j) % 50000000))
                    } } }
                }).ToList();
                var answer = new Dictionary<string, object> { { "kind", "youtube#commentThreadListResponse" }, { "items", items } };
                if (end < total) answer["nextPageToken"] = "p" + end;
                return Response.Json(answer);
            }

            return Response.Error(404, "Unknown YouTube resource " + resource);
        }

        /// <summary>Number of comments of a video: none (comments disabled) for one video in five.</summary>
        public static int videoComments(string id) { return Text.Hash(id) % 5 == 0 ? 0 : 1 + Text.Hash(id + "#n") % 12; }

        // ---------------------------------------------------------------- GDELT: GET /api/v2/doc/doc?query=Q sourcelang:L [sourcecountry:C]&maxrecords=&format=json
        public static Response Gdelt(Request r)
        {
            string query = r.Q("query") ?? "";
            string language = Regex.Match(query, @"sourcelang:(\w+)").Groups[1].Value;
            string country = Regex.Match(query, @"sourcecountry:(\w+)").Groups[1].Value;
            string plain = Text.PlainQuery(query);
            if (plain == "") return Response.Text("Please specify a query.", "text/plain");

            // At most six articles come back whatever maxrecords asks. Operators other than
            // sourcelang and sourcecountry, and parameters such as timespan, are ignored, and
            // seendate counts back day by day from today.
            int count = Math.Min(Math.Max(1, r.Int("maxrecords", 75)), 3 + Text.Hash(plain.ToLowerInvariant()) % 4);
            bool spanish = language == "spa";
            var articles = new List<object>();
            for (int k = 0; k < count; k++)
            {
                string domain = Text.Slug(Text.KeyWords(plain, 1).FirstOrDefault() ?? "news") + (k % 2 + 1) + ".example.com";
                // the last article repeats the title of the first, as GDELT does for syndicated news
                string title = (spanish ? "Noticias sobre " : "News about ") + plain + "  (" + (k == count - 1 && k > 0 ? 1 : k + 1) + ")";
                articles.Add(new
                {
                    url = "https://" + domain + "/" + Text.Slug(plain) + "-" + (k + 1),
                    url_mobile = "",
                    title = title,
                    seendate = DateTime.UtcNow.Date.AddDays(-k).AddHours(8).ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture),
                    socialimage = k % 2 == 0 ? "https://" + domain + "/images/" + (k + 1) + ".jpg" : "",
                    domain = domain,
                    language = spanish ? "Spanish" : "English",
                    sourcecountry = country == "" ? "United States" : country
                });
            }
            return Response.Json(new { articles = articles });
        }

        // ---------------------------------------------------------------- NewsAPI: GET /v2/sources, /v2/everything
        public static Response NewsApi(Request r)
        {
            // Any non-empty key is accepted, where NewsAPI answers apiKeyInvalid for an unknown
            // key.
            if (string.IsNullOrEmpty(r.Q("apiKey")))
                return Response.Json(new { status = "error", code = "apiKeyMissing", message = "Your API key is missing." }, 401);

            string language = r.Q("language") ?? "en";
            if (r.Path == "/v2/sources")
            {
                string country = r.Q("country") ?? "";
                string[] categories = { "general", "business", "technology", "science" };
                var sources = Enumerable.Range(0, 2 + Text.Hash(country + language) % 3).Select(k => new
                {
                    id = Text.Slug(country + " " + language + " news " + (k + 1)),
                    name = (country.ToUpperInvariant() + " " + language + " News " + (k + 1)).Trim(),
                    description = "News in \"" + language + "\" from " + (country == "" ? "everywhere" : country) + ".",
                    url = "https://news" + (k + 1) + "." + (country == "" ? "example" : country) + ".example.com",
                    category = categories[k % categories.Length],
                    language = language,
                    country = country
                }).ToList();
                return Response.Json(new { status = "ok", sources = sources });
            }

            if (r.Path == "/v2/everything")
            {
                string q = r.Q("q") ?? "";
                // Only q is accepted as the search: NewsAPI also takes sources or domains alone,
                // but here they still give parametersMissing without q.
                if (q == "") return Response.Json(new { status = "error", code = "parametersMissing", message = "Required parameters are missing." }, 400);
                int size = Math.Min(100, Math.Max(1, r.Int("pageSize", 100)));
                int count = Math.Min(size, 2 + Text.Hash(q.ToLowerInvariant()) % 4);
                string source = (r.Q("sources") ?? "").Split(',')[0];
                var articles = new List<object>();
                for (int k = 0; k < count; k++)
                {
                    articles.Add(new
                    {
                        source = new { id = source == "" ? null : source, name = source == "" ? "Example News" : source },
                        author = "Reporter " + (k + 1),
                        title = (language == "es" ? "Última hora: " : "Breaking: ") + q + " \"update\" " + (k + 1),
                        description = (language == "es" ? "Todo sobre " : "All about ") + q + ".",
                        url = "https://news.example.com/" + Text.Slug(q) + "/" + (k + 1),
                        urlToImage = k % 2 == 0 ? null : "https://news.example.com/img/" + (k + 1) + ".jpg",
                        publishedAt = Text.Iso(DateTime.UtcNow.Date.AddDays(-k).AddHours(9)),
                        content = q
                    });
                }
                // a removed article, as NewsAPI lists them: no title
                articles.Add(new { source = new { id = (string)null, name = "[Removed]" }, author = (string)null, title = (string)null, description = (string)null,
                    url = "https://removed.com", urlToImage = (string)null, publishedAt = "1970-01-01T00:00:00Z", content = (string)null });
                // totalResults counts just the articles listed, the removed one included, not all
                // matches as NewsAPI does.
                return Response.Json(new { status = "ok", totalResults = articles.Count, articles = articles });
            }

            return Response.Error(404, "Unknown NewsAPI path " + r.Path);
        }
    }
}
