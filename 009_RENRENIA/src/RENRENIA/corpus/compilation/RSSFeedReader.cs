/*
 * Reads items from RSS and Atom feeds and returns them as one tab-separated table. GetFeeds checks
 * its inputs, turns the date limits into UTC day boundaries with parseDate, and for each feed
 * reads pages through readFeed, following prev-archive links when asked. Items outside the dates
 * or seen before are skipped; the others are numbered across all feeds and written as one line
 * each after clean removes markup and line breaks. A seen set shared by all feeds keeps repeated
 * items out, a visited set per feed stops archive loops, and numItems limits each feed separately.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.ServiceModel.Syndication;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace RENRENIA.corpus.compilation
{
    /// <summary>
    /// Reads the items of RSS and Atom feeds.
    /// </summary>
    public static class RSSFeedReader
    {
        /// <summary>
        /// Gets the items of a list of RSS/Atom feeds published within a range of dates.
        /// </summary>
        /// <param name="urls">URLs of the feeds.</param>
        /// <param name="dateFrom">First date of the items (e.g., 2024-01-31); empty for no lower limit.</param>
        /// <param name="dateTo">Last date of the items, the whole day included (e.g., 2024-12-31); empty for no upper limit.</param>
        /// <param name="archived">Whether to follow the archive documents of each feed (links "prev-archive", RFC 5005) to reach older items.</param>
        /// <param name="numItems">Maximum number of items taken from each feed.</param>
        /// <param name="result">Tab-separated table with a header line (fields: ID, Feed, Date, Title, Summary, URL); empty when no item was found.</param>
        public static void GetFeeds(string[] urls, string dateFrom, string dateTo, bool archived, int numItems, out string result)
        {
            if (urls == null || urls.Length == 0 || urls.All(u => string.IsNullOrWhiteSpace(u)))
            {
                throw new ArgumentException("Please, insert at least one URL.");
            }

            // The count is checked before any network call, so a bad value fails at once.
            if (numItems < 1)
            {
                throw new ArgumentException("The number of items should be higher than zero.");
            }

            // Both limits become UTC midnights or null; "2024-01-31" gives 2024-01-31 00:00 UTC.
            DateTime? from = parseDate(dateFrom, "from");
            DateTime? to = parseDate(dateTo, "to");

            if (from.HasValue && to.HasValue && from.Value > to.Value)
            {
                throw new ArgumentException("The date 'from' should not be later than the date 'to'.");
            }

            StringBuilder builder = new StringBuilder();
            // Keys are link plus title, so an item that two feeds share is listed only once, under
            // the first feed read.
            HashSet<string> seen = new HashSet<string>();
            // The row number runs across all feeds and becomes the ID column; taken counts per
            // feed.
            int row = 0;

            foreach (string feedUrl in urls.Where(u => !string.IsNullOrWhiteSpace(u)).Select(u => u.Trim()))
            {
                int taken = 0;
                string pageUrl = feedUrl;
                HashSet<string> visited = new HashSet<string>();

                // Reading stops when there is no further page, the feed's limit is reached, or a
                // page URL comes round again, which stops archive chains that loop.
                while (pageUrl != null && taken < numItems && visited.Add(pageUrl))
                {
                    SyndicationFeed feed = readFeed(pageUrl);
                    string feedTitle = clean(feed.Title?.Text);
                    bool olderThanRange = false;

                    foreach (SyndicationItem item in feed.Items)
                    {
                        // Items with no publish date fall back to their last update time, and both
                        // are compared in UTC.
                        DateTime date = (item.PublishDate != DateTimeOffset.MinValue ? item.PublishDate : item.LastUpdatedTime).UtcDateTime;

                        if (from.HasValue && date < from.Value)
                        {
                            // Such items are skipped, and the flag stops the walk into older
                            // archive pages.
                            olderThanRange = true;
                            continue;
                        }

                        // The end limit is exclusive of the next midnight, so with 'to' 2024-12-31
                        // items up to 2024-12-31 23:59:59 UTC are kept.
                        if (to.HasValue && date >= to.Value.AddDays(1))
                        {
                            continue;
                        }

                        // The first link with no relation type or "alternate" is the item's page;
                        // relative links resolve against the feed's base URI, and with no such
                        // link the item's Id is used.
                        string link = item.Links.Where(l => string.IsNullOrEmpty(l.RelationshipType) || l.RelationshipType == "alternate")
                            .Select(l => l.GetAbsoluteUri()?.ToString()).FirstOrDefault() ?? item.Id;

                        string title = clean(item.Title?.Text);
                        string key = (link ?? "") + "\t" + title;

                        if (!seen.Add(key))
                        {
                            continue;
                        }

                        string summary = item.Summary?.Text;
                        // When the summary is empty, text content stands in for it.
                        if (string.IsNullOrWhiteSpace(summary) && item.Content is TextSyndicationContent)
                        {
                            summary = ((TextSyndicationContent)item.Content).Text;
                        }

                        row++;
                        taken++;
                        builder.AppendLine(row + "\t" + feedTitle + "\t" + date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "\t" +
                            title + "\t" + clean(summary) + "\t" + clean(link));

                        // Reaching the limit ends this page, and the while condition then ends the
                        // feed.
                        if (taken >= numItems)
                        {
                            break;
                        }
                    }

                    pageUrl = null;
                    // Archive pages are followed only when asked and when this page had no item
                    // earlier than 'from'.
                    if (archived && !olderThanRange)
                    {
                        SyndicationLink previous = feed.Links.FirstOrDefault(l => l.RelationshipType == "prev-archive");
                        if (previous != null)
                        {
                            pageUrl = previous.GetAbsoluteUri().ToString();
                        }
                    }
                }
            }

            result = "";
            // The header is added only when at least one item was found, so an empty search gives
            // "".
            if (row > 0)
            {
                result = "ID\tFeed\tDate\tTitle\tSummary\tURL" + Environment.NewLine + builder.ToString();
            }
        }

        private static SyndicationFeed readFeed(string url)
        {
            // The request goes to the address ServiceAddress.Resolve returns for the URL, with a
            // User-Agent header set, and the call is awaited synchronously.
            using (HttpClient httpClient = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Get, RENRENIA.api.ServiceAddress.Resolve(url)))
            {
                request.Headers.TryAddWithoutValidation("User-Agent", "TexMiLAB_RSS_Reader/1.0");

                HttpResponseMessage response = httpClient.SendAsync(request).GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    // A failed status becomes an ArgumentException naming the feed, which ends the
                    // whole GetFeeds call.
                    throw new ArgumentException("ERROR reading the feed " + url + ": " + response.ReasonPhrase);
                }

                using (var stream = response.Content.ReadAsStreamAsync().GetAwaiter().GetResult())
                using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    SyndicationFeed feed = SyndicationFeed.Load(reader);
                    // A feed without its own base URI gets the requested URL, so relative item and
                    // archive links resolve in GetFeeds.
                    if (feed.BaseUri == null)
                    {
                        feed.BaseUri = new Uri(url);
                    }
                    return feed;
                }
            }
        }

        private static DateTime? parseDate(string text, string name)
        {
            // Empty or blank text means no limit on that side.
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            DateTime date;
            // The invariant culture is tried first, then the user's culture; only the date part is
            // kept, with the time dropped.
            if (DateTime.TryParse(text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date) ||
                DateTime.TryParse(text.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date))
            {
                return date.Date;
            }

            throw new ArgumentException("Wrong date '" + name + "': " + text + " (e.g., 2024-12-31).");
        }

        // Tags, tabs and line breaks are removed so that each item stays in one line of the table; missing values are shown as "-".
        private static string clean(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return "-";
            }

            // Tags become spaces, entities are decoded and runs of whitespace collapse, so
            // "<p>A&amp;B\tC</p>" gives "A&B C".
            text = Regex.Replace(text, "<[^>]+>", " ");
            text = System.Net.WebUtility.HtmlDecode(text);
            text = Regex.Replace(text, @"\s+", " ").Trim();

            return text == "" ? "-" : text;
        }
    }
}
