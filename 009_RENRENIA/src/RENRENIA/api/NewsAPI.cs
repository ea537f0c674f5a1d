using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json;

namespace RENRENIA.api
{
	/// <summary>
	/// Search news articles in English or Spanish based on a query (eg., US politics) using NewsAPI.
	/// </summary>
	public class NewsAPI
	{
		/// <summary>
		/// This method gets all supported news sources of NewsAPI (review https://newsapi.org/sources for adding sources in your own program by identifying news sources per country or per category).
		/// </summary>
		/// <param name="apiKey">The API key.</param>
		/// <param name="language">The language for news sources. Possible values: eng, spa.</param>
		/// <param name="country">Empty by default. Possible values: ae, ar, at, au, be, bg, br, ca, ch, cn, co, cu, cz, de, eg, fr, gb, gr, hk, hu, id, ie, il, in, it, jp, kr, lt, lv, ma, mx, my, ng, nl, no, nz, ph, pl, pt, ro, rs, ru, sa, se, sg, si, sk, th, tr, tw, ua, us, ve, za.</param>
		/// <param name="contents">It returns the news sources metadata in a list containing the ID, name, description, URL, and category of each new source.</param>
		public static void GetSources(string apiKey, string language, string country, out List<SourceParameters> contents)
		{
			// Only "eng" and "spa" are accepted, case-sensitively, and mapped to two-letter codes;
			// "en" itself is rejected.
			if (language == null)
			{
				throw new ArgumentException("The language is required.");
			}

			if (language == "eng")
			{
				language = "en";
			}
			else if (language == "spa")
			{
				language = "es";
			}
			else
			{
				throw new ArgumentException("Possible values for 'language': eng, spa");
			}

			// Every call waits five seconds on the calling thread before sending, so it never
			// returns sooner than that.
			System.Threading.Thread.Sleep(5000);

			string jsonArticles = getsSources(apiKey, language, country).ConfigureAwait(false).GetAwaiter().GetResult();

			parseJsonSources(jsonArticles, out contents);
		}

		/// <summary>
		/// This method does a search of news articles in NewsAPI based on a query.
		/// </summary>
		/// <param name="apiKey">The API key.</param>
		/// <param name="query">The query for looking news articles.</param>
		/// <param name="language">The language of articles. Possible values: eng, spa.</param>
		/// <param name="sources">Leave empty by default. Possible values: ID of news sources (i.e., ars-technica, bbc-news, australian-financial-review, axios, bbc-sport, bloomberg, breitbart-news, business-insider, buzzfeed, cbc-news, cbs-news, cnn, cnn-es, crypto-coins-news, el-mundo, engadget, entertainment-weekly, espn-cric-info, espn, espn-deportes, financial-post, financial-times, fox-news, fox-sports, golf-digest, google-news, google-news-ar, google-news-au, google-news-br, google-news-ca, google-news-cn, google-news-co, google-news-cu, google-news-cz, google-news-de, google-news-eg, google-news-fr, google-news-gb, google-news-gr, google-news-hk, google-news-hu, google-news-id, google-news-ie, google-news-in, google-news-it, google-news-jp, google-news-kr, google-news-lt, google-news-lv, google-news-ma, google-news-mx, google-news-my, google-news-ng, google-news-nl, google-news-no, google-news-nz, google-news-ph, google-news-pl, google-news-pt, google-news-ro, google-news-rs, google-news-ru, google-news-sa, google-news-se, google-news-sg, google-news-si, google-news-sk, google-news-tr, google-news-tw, google-news-ua, google-news-us, google-news-ve, google-news-za, hacker-news, independent, infobae, medical-news-today, msnbc, national-geographic, new-scientist, new-york-magazine, newsweek, nfl-news, nhl-news, politico, polygon, recode, reuters, rte, spiegel-online, talksport, techcrunch, techcrunch-cn, techradar, the-globe-and-mail, the-hindu, the-hill, the-wall-street-journal, the-washington-post, the-washington-times, usa-today, wired, wired-de).</param>
		/// <param name="maxResults">The maximum number of articles to be retrieved (value between 1 and 100).</param>
		/// <param name="contents">It returns the news articles metadata in a list containing the URL, title, description, published date, and URL of the image.</param>
		public static void Search(string apiKey, string query, string language, string sources, int maxResults, out List<ArticleParameters> contents)
		{
			if (query == null || query.Trim() == "")
			{
				throw new ArgumentException("The query is required.");
			}

			if (language == null)
			{
				throw new ArgumentException("The language is required.");
			}

			if (language == "eng")
			{
				language = "en";
			}
			else if (language == "spa")
			{
				language = "es";
			}
			else
			{
				throw new ArgumentException("Possible values for 'language': eng, spa");
			}

			if (maxResults < 1 || maxResults > 100)
			{
				throw new ArgumentException("The maximum number of results should be between 1 and 100.");
			}

			System.Threading.Thread.Sleep(5000);

			string jsonArticles = getsArticles(apiKey, query, language, sources, maxResults).ConfigureAwait(false).GetAwaiter().GetResult();

			parseJsonArticles(jsonArticles, out contents);
		}

		#region Class to determine the output parameters of sources

		public class SourceParameters
		{
			public string ID { get; set; }
			public string Name { get; set; }
			public string Description { get; set; }
			public string URL { get; set; }
			public string Category { get; set; }
		}

		#endregion Class to determine the output parameters of sources

		#region Class to determine the output parameters of articles

		/// <summary>
		/// Used both as the deserialisation target for each article and as the cleaned output item.
		/// </summary>
		public class ArticleParameters
		{
			public string Url { get; set; }
			public string Title { get; set; }
			public string Description { get; set; }
			public string PublishedAt { get; set; }
			public string UrlToImage { get; set; }
		}

		#endregion Class to determine the output parameters of articles

		#region Class for the JSON files with sources, articles, and image per article

		/// <summary>
		/// Newtonsoft.Json matches property names case-insensitively, so the "sources" and
		/// "articles" keys fill these lists, and "id" or "url" fill ID and URL.
		/// </summary>
		private class Root
		{
			public List<SourceParameters> Sources { get; set; }
			public List<ArticleParameters> Articles { get; set; }
		}

		#endregion Class for the JSON files with sources, articles, and image per article

		#region GET sources

		private static async Task<string> getsSources(string apiKey, string language, string country)
		{
			string jsonString = "";

			using (HttpClient httpClient = new HttpClient())
			{
				// Values are joined without URL encoding, so they must already be URL-safe. A null
				// or empty country is sent as "country=" with no value.
				string query = "?" + "country" + "=" + country +
							   "&" + "language" + "=" + language +
							   "&" + "apiKey" + "=" + apiKey;

				string newsAPIURL = "https://newsapi.org/v2/sources" + query;

				using (var request = new HttpRequestMessage(HttpMethod.Get, ServiceAddress.Resolve(newsAPIURL)))
				{
					request.Headers.Add("User-Agent", "MyNewsApp/1.0");

					HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(false);

					if (response.IsSuccessStatusCode)
					{
						jsonString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					}
					else
					{
						// The error body is read and appended so the service's own message reaches
						// the caller.
						string error = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

						throw new ArgumentException("ERROR: " + response.ReasonPhrase + ". Details: " + error);
					}
				}
			}

			return jsonString;
		}

		private static void parseJsonSources(string jsonString, out List<SourceParameters> result)
		{
			result = new List<SourceParameters>();

			var root = TryDeserializeJson(jsonString);

			if (root != null && root.Sources != null)
			{
				foreach (var article in root.Sources)
				{
					SourceParameters output = new SourceParameters();

					// Sources without an ID are dropped; other missing fields become "-".
					if (!string.IsNullOrWhiteSpace(article.ID))
					{
						output.ID = article.ID;

						if (string.IsNullOrWhiteSpace(article.Name))
						{
							output.Name = "-";
						}
						else
						{
							// Tabs are removed and double quotes become single quotes, so A
							// "B"<tab>C becomes A 'B'C.
							output.Name = article.Name.Replace("\t", "").Replace("\"", "'");
						}

						if (string.IsNullOrWhiteSpace(article.Description))
						{
							output.Description = "-";
						}
						else
						{
							output.Description = article.Description.Replace("\t", "").Replace("\"", "'");
						}

						if (string.IsNullOrWhiteSpace(article.URL))
						{
							output.URL = "-";
						}
						else
						{
							output.URL = article.URL;
						}

						if (string.IsNullOrWhiteSpace(article.Category))
						{
							output.Category = "-";
						}
						else
						{
							output.Category = article.Category;
						}

						result.Add(output);
					}
				}
			}
		}

		#endregion GET sources

		#region GET articles

		private static async Task<string> getsArticles(string apiKey, string query, string language, string sources, int maxResults)
		{
			string jsonString = "";

			using (HttpClient httpClient = new HttpClient())
			{
				// Only the query and sources are URL-encoded; language is one of the mapped codes
				// and maxResults an integer that Search limits to 1 to 100.
				string queryEncoded = System.Net.WebUtility.UrlEncode(query);

				string extraSources = "";

				if (!string.IsNullOrWhiteSpace(sources))
				{
					// Sources are trimmed and encoded as a whole, so the commas of a list are sent
					// as %2C.
					extraSources = "&sources=" + System.Net.WebUtility.UrlEncode(sources.Trim());
				}

				// Search scope is fixed to title and description and order to relevancy; pageSize
				// takes maxResults directly.
				string queryFinal = string.Format("?q={0}&searchIn=title,description{1}&language={2}&sortBy=relevancy&pageSize={3}&apiKey={4}", queryEncoded, extraSources, language, maxResults, apiKey);

				string newsAPIURL = "https://newsapi.org/v2/everything" + queryFinal;

				using (var request = new HttpRequestMessage(HttpMethod.Get, ServiceAddress.Resolve(newsAPIURL)))
				{
					request.Headers.Add("User-Agent", "MyNewsApp/1.0");

					HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(false);

					if (response.IsSuccessStatusCode)
					{
						jsonString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					}
					else
					{
						string error = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

						throw new ArgumentException("ERROR: " + response.ReasonPhrase + ". Details: " + error);
					}
				}
			}

			return jsonString;
		}

		private static void parseJsonArticles(string jsonString, out List<ArticleParameters> result)
		{
			result = new List<ArticleParameters>();

			Root root = TryDeserializeJson(jsonString);

			if (root != null && root.Articles != null)
			{
				// Titles are compared case-insensitively, so "Title" and "TITLE" count as one
				// article and the first is kept. The list can therefore hold fewer than maxResults
				// items.
				var seenTitles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

				foreach (var article in root.Articles)
				{
					// Skip if title is null/empty or already seen
					if (article == null || string.IsNullOrWhiteSpace(article.Title) || !seenTitles.Add(article.Title))
						continue;

					ArticleParameters output = new ArticleParameters();

					if (string.IsNullOrWhiteSpace(article.Url))
					{
						output.Url = "-";
					}
					else
					{
						output.Url = article.Url;
					}
					// Title cannot be blank here because such articles were skipped above.
					output.Title = article.Title.Replace("\t", "").Replace("\"", "'");

					if (string.IsNullOrWhiteSpace(article.Description))
					{
						output.Description = "-";
					}
					else
					{
						output.Description = article.Description.Replace("\t", "").Replace("\"", "'");
					}

					string date = "-";

					if (!string.IsNullOrWhiteSpace(article.PublishedAt))
					{
						DateTime result1;
						// Parsed with the current culture; a UTC timestamp is turned into local
						// time first, so the day written follows the machine's time zone.
						// Unparsable values stay "-".
						bool validDate = DateTime.TryParse(article.PublishedAt.ToString(), out result1);

						if (validDate)
							date = result1.ToString("yyyy-MM-dd");
					}

					output.PublishedAt = date;

					if (string.IsNullOrWhiteSpace(article.UrlToImage))
					{
						output.UrlToImage = "-";
					}
					else
					{
						output.UrlToImage = article.UrlToImage;
					}

					result.Add(output);
				}
			}
		}

		#endregion GET articles

		#region Private functions

		/// <summary>
		/// Malformed JSON yields null, so both parsers return an empty list instead of throwing.
		/// </summary>
		private static Root TryDeserializeJson(string jsonString)
		{
			try
			{
				return JsonConvert.DeserializeObject<Root>(jsonString);
			}
			catch (JsonException)
			{
				return null;
			}
		}

		#endregion Private functions
	}
}
