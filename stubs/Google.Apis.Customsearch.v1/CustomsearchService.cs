// Stand-in for Google.Apis.Customsearch.v1 (not served): CustomsearchService, CseResource.ListRequest and the Search/Result data,
// calling the Custom Search JSON API (GET {BaseUri}customsearch/v1?key=...&cx=...&q=...) over HTTP.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Google;
using Google.Apis.Customsearch.v1.Data;
using Google.Apis.Services;
using Newtonsoft.Json;

namespace Google.Apis.Customsearch.v1
{
    public class CustomsearchService
    {
        public const string DefaultBaseUri = "https://customsearch.googleapis.com/";

        public CustomsearchService(BaseClientService.Initializer initializer)
        {
            ApiKey = initializer.ApiKey;
            ApplicationName = initializer.ApplicationName;
            BaseUri = string.IsNullOrEmpty(initializer.BaseUri) ? DefaultBaseUri : initializer.BaseUri;
            Cse = new CseResource(this);
        }

        public string ApiKey { get; }
        public string ApplicationName { get; }
        public string BaseUri { get; }
        public CseResource Cse { get; }

        /// <summary>
        /// Sends one GET per call through a new HttpClient and blocks until it ends. This stub
        /// never retries, whereas the library's default initializer retries 503 responses with
        /// exponential back-off.
        /// </summary>
        internal T Get<T>(string path, IEnumerable<KeyValuePair<string, string>> parameters)
        {
            var query = new List<string>();
            if (!string.IsNullOrEmpty(ApiKey)) query.Add("key=" + Uri.EscapeDataString(ApiKey));
            foreach (var p in parameters)
                if (p.Value != null) query.Add(p.Key + "=" + Uri.EscapeDataString(p.Value));

            string url = BaseUri.TrimEnd('/') + "/" + path + "?" + string.Join("&", query);

            using (var client = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                // Only the application name is sent as User-Agent, where the library also appends
                // its own client identifier.
                if (!string.IsNullOrEmpty(ApplicationName)) request.Headers.TryAddWithoutValidation("User-Agent", ApplicationName);
                var response = client.SendAsync(request).GetAwaiter().GetResult();
                string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    throw new GoogleApiException("customsearch", "The service customsearch has thrown an exception. HttpStatusCode is "
                        + response.StatusCode + ". " + body) { HttpStatusCode = response.StatusCode };
                }
                return JsonConvert.DeserializeObject<T>(body);
            }
        }
    }

    public class CseResource
    {
        private readonly CustomsearchService service;

        public CseResource(CustomsearchService service)
        {
            this.service = service;
        }

        public virtual ListRequest List()
        {
            return new ListRequest(service);
        }

        public class ListRequest
        {
            private readonly CustomsearchService service;

            public ListRequest(CustomsearchService service)
            {
                this.service = service;
            }

            public enum SafeEnum { Active, Off }
            public enum SiteSearchFilterEnum { E, I }

            public virtual string Q { get; set; }
            public virtual string Cx { get; set; }
            public virtual string ExactTerms { get; set; }
            public virtual string ExcludeTerms { get; set; }
            public virtual string OrTerms { get; set; }
            public virtual string DateRestrict { get; set; }
            public virtual string FileType { get; set; }
            public virtual string LinkSite { get; set; }
            public virtual string Lr { get; set; }
            public virtual string RelatedSite { get; set; }
            public virtual string SiteSearch { get; set; }
            public virtual SiteSearchFilterEnum? SiteSearchFilter { get; set; }
            public virtual SafeEnum? Safe { get; set; }
            public virtual long? Num { get; set; }
            public virtual long? Start { get; set; }

            public Search Execute()
            {
                var p = new List<KeyValuePair<string, string>>
                {
                    Pair("cx", Cx), Pair("q", Q), Pair("exactTerms", ExactTerms), Pair("excludeTerms", ExcludeTerms),
                    Pair("orTerms", OrTerms), Pair("dateRestrict", DateRestrict), Pair("fileType", FileType),
                    Pair("linkSite", LinkSite), Pair("lr", Lr), Pair("relatedSite", RelatedSite), Pair("siteSearch", SiteSearch),
                    Pair("siteSearchFilter", SiteSearchFilter?.ToString().ToLowerInvariant()),
                    Pair("safe", Safe?.ToString().ToLowerInvariant()), Pair("num", Num?.ToString()), Pair("start", Start?.ToString())
                };
                return service.Get<Search>("customsearch/v1", p);
            }

            private static KeyValuePair<string, string> Pair(string key, string value)
            {
                return new KeyValuePair<string, string>(key, string.IsNullOrEmpty(value) ? null : value);
            }
        }
    }
}

namespace Google.Apis.Customsearch.v1.Data
{
    public class Search
    {
        [JsonProperty("items")]
        public virtual IList<Result> Items { get; set; }
    }

    /// <summary>
    /// Only title, link and snippet are read here; the library's Result carries many more fields of
    /// the response, which this stub drops.
    /// </summary>
    public class Result
    {
        [JsonProperty("title")]
        public virtual string Title { get; set; }

        [JsonProperty("link")]
        public virtual string Link { get; set; }

        [JsonProperty("snippet")]
        public virtual string Snippet { get; set; }
    }
}
