// Stand-in for Google.Apis.YouTube.v3 (not served): YouTubeService with Search.List, Videos.List and CommentThreads.List,
// calling the YouTube Data API v3 (GET {BaseUri}youtube/v3/search|videos|commentThreads?key=...) over HTTP, and the data they return.
using System;
using System.Collections.Generic;
using System.Net.Http;
using Google;
using Google.Apis.Services;
using Google.Apis.YouTube.v3.Data;
using Newtonsoft.Json;

namespace Google.Apis.YouTube.v3
{
    public class YouTubeService
    {
        public const string DefaultBaseUri = "https://youtube.googleapis.com/";

        public YouTubeService(BaseClientService.Initializer initializer)
        {
            ApiKey = initializer.ApiKey;
            ApplicationName = initializer.ApplicationName;
            BaseUri = string.IsNullOrEmpty(initializer.BaseUri) ? DefaultBaseUri : initializer.BaseUri;
            Search = new SearchResource(this);
            Videos = new VideosResource(this);
            CommentThreads = new CommentThreadsResource(this);
        }

        public string ApiKey { get; }
        public string ApplicationName { get; }
        public string BaseUri { get; }
        public SearchResource Search { get; }
        public VideosResource Videos { get; }
        public CommentThreadsResource CommentThreads { get; }

        /// <summary>
        /// Each Execute makes one blocking request with no retry on 503, unlike the library's
        /// default back-off. Parameters with null or empty values are left out of the query.
        /// </summary>
        internal T Get<T>(string resource, string part, IEnumerable<KeyValuePair<string, string>> parameters)
        {
            var query = new List<string> { "part=" + Uri.EscapeDataString(part) };
            if (!string.IsNullOrEmpty(ApiKey)) query.Add("key=" + Uri.EscapeDataString(ApiKey));
            foreach (var p in parameters)
                if (!string.IsNullOrEmpty(p.Value)) query.Add(p.Key + "=" + Uri.EscapeDataString(p.Value));

            string url = BaseUri.TrimEnd('/') + "/youtube/v3/" + resource + "?" + string.Join("&", query);

            using (var client = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                if (!string.IsNullOrEmpty(ApplicationName)) request.Headers.TryAddWithoutValidation("User-Agent", ApplicationName);
                var response = client.SendAsync(request).GetAwaiter().GetResult();
                string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    throw new GoogleApiException("youtube", "The service youtube has thrown an exception. HttpStatusCode is "
                        + response.StatusCode + ". " + body) { HttpStatusCode = response.StatusCode };
                }
                return JsonConvert.DeserializeObject<T>(body, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            }
        }

        internal static KeyValuePair<string, string> Pair(string key, string value)
        {
            return new KeyValuePair<string, string>(key, value);
        }
    }

    public class SearchResource
    {
        private readonly YouTubeService service;

        public SearchResource(YouTubeService service) { this.service = service; }

        public virtual ListRequest List(string part) { return new ListRequest(service, part); }

        public class ListRequest
        {
            private readonly YouTubeService service;
            private readonly string part;

            public ListRequest(YouTubeService service, string part) { this.service = service; this.part = part; }

            public virtual string Q { get; set; }
            public virtual string RelevanceLanguage { get; set; }
            public virtual long? MaxResults { get; set; }
            public virtual string Type { get; set; }
            public virtual string PageToken { get; set; }

            public SearchListResponse Execute()
            {
                return service.Get<SearchListResponse>("search", part, new[]
                {
                    YouTubeService.Pair("q", Q), YouTubeService.Pair("relevanceLanguage", RelevanceLanguage),
                    YouTubeService.Pair("maxResults", MaxResults?.ToString()), YouTubeService.Pair("type", Type),
                    YouTubeService.Pair("pageToken", PageToken)
                });
            }
        }
    }

    public class VideosResource
    {
        private readonly YouTubeService service;

        public VideosResource(YouTubeService service) { this.service = service; }

        public virtual ListRequest List(string part) { return new ListRequest(service, part); }

        public class ListRequest
        {
            private readonly YouTubeService service;
            private readonly string part;

            public ListRequest(YouTubeService service, string part) { this.service = service; this.part = part; }

            public virtual string Id { get; set; }

            public VideoListResponse Execute()
            {
                return service.Get<VideoListResponse>("videos", part, new[] { YouTubeService.Pair("id", Id) });
            }
        }
    }

    public class CommentThreadsResource
    {
        private readonly YouTubeService service;

        public CommentThreadsResource(YouTubeService service) { this.service = service; }

        public virtual ListRequest List(string part) { return new ListRequest(service, part); }

        public class ListRequest
        {
            private readonly YouTubeService service;
            private readonly string part;

            public ListRequest(YouTubeService service, string part) { this.service = service; this.part = part; }

            public enum OrderEnum { Time, Relevance }

            public virtual string VideoId { get; set; }
            public virtual long? MaxResults { get; set; }
            public virtual OrderEnum? Order { get; set; }
            public virtual string PageToken { get; set; }

            public CommentThreadListResponse Execute()
            {
                return service.Get<CommentThreadListResponse>("commentThreads", part, new[]
                {
                    YouTubeService.Pair("videoId", VideoId), YouTubeService.Pair("maxResults", MaxResults?.ToString()),
                    YouTubeService.Pair("order", Order?.ToString().ToLowerInvariant()), YouTubeService.Pair("pageToken", PageToken)
                });
            }
        }
    }
}

namespace Google.Apis.YouTube.v3.Data
{
    public class SearchListResponse
    {
        [JsonProperty("items")] public virtual IList<SearchResult> Items { get; set; }
        [JsonProperty("nextPageToken")] public virtual string NextPageToken { get; set; }
    }

    public class SearchResult
    {
        [JsonProperty("id")] public virtual ResourceId Id { get; set; }
        [JsonProperty("snippet")] public virtual SearchResultSnippet Snippet { get; set; }
    }

    public class ResourceId
    {
        [JsonProperty("kind")] public virtual string Kind { get; set; }
        [JsonProperty("videoId")] public virtual string VideoId { get; set; }
    }

    public class SearchResultSnippet
    {
        [JsonProperty("title")] public virtual string Title { get; set; }
        [JsonProperty("description")] public virtual string Description { get; set; }
        [JsonProperty("publishedAt")] public virtual string PublishedAtRaw { get; set; }
        /// <summary>
        /// Read-only here and parsed from PublishedAtRaw on every read. Text without an offset is
        /// taken as UTC, and unparsable text gives null. In the library this property can also be
        /// set, which rewrites PublishedAtRaw.
        /// </summary>
        [JsonIgnore] public virtual DateTimeOffset? PublishedAtDateTimeOffset => Dates.Parse(PublishedAtRaw);
    }

    public class VideoListResponse
    {
        [JsonProperty("items")] public virtual IList<Video> Items { get; set; }
    }

    public class Video
    {
        [JsonProperty("id")] public virtual string Id { get; set; }
        [JsonProperty("statistics")] public virtual VideoStatistics Statistics { get; set; }
    }

    /// <summary>
    /// Only commentCount is mapped; the library's statistics also carry view, like and other
    /// counts, which this stub drops.
    /// </summary>
    public class VideoStatistics
    {
        [JsonProperty("commentCount")] public virtual ulong? CommentCount { get; set; }
    }

    public class CommentThreadListResponse
    {
        [JsonProperty("items")] public virtual IList<CommentThread> Items { get; set; }
        [JsonProperty("nextPageToken")] public virtual string NextPageToken { get; set; }
    }

    public class CommentThread
    {
        [JsonProperty("snippet")] public virtual CommentThreadSnippet Snippet { get; set; }
    }

    public class CommentThreadSnippet
    {
        [JsonProperty("topLevelComment")] public virtual Comment TopLevelComment { get; set; }
    }

    public class Comment
    {
        [JsonProperty("snippet")] public virtual CommentSnippet Snippet { get; set; }
    }

    /// <summary>
    /// Only the original text and publish time are mapped; the library's comment snippet also has
    /// author, like count and more.
    /// </summary>
    public class CommentSnippet
    {
        [JsonProperty("textOriginal")] public virtual string TextOriginal { get; set; }
        [JsonProperty("publishedAt")] public virtual string PublishedAtRaw { get; set; }
        /// <summary>
        /// Works as the search snippet's does: read-only, parsed on each read and null when the
        /// text is unparsable, while it is settable in the library.
        /// </summary>
        [JsonIgnore] public virtual DateTimeOffset? PublishedAtDateTimeOffset => Dates.Parse(PublishedAtRaw);
    }

    internal static class Dates
    {
        internal static DateTimeOffset? Parse(string text)
        {
            DateTimeOffset value;
            if (DateTimeOffset.TryParse(text, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeUniversal, out value))
                return value;
            return null;
        }
    }
}
