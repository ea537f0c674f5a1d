using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Newtonsoft.Json;

namespace RENRENIA.api
{
	/// <summary>
	/// Search news articles in English or Spanish based on a query (eg., US politics) using GDELT.
	/// </summary>
	public class GDELT
	{
		/// <summary>
		/// This method does a search of news articles in GDELT based on a query.
		/// </summary>
		/// <param name="query">The query to look for news articles.</param>
		/// <param name="language">The language of news articles. Possible values: eng, spa.</param>
		/// <param name="country">Leave empty by default. Possible values: https://www.loc.gov/standards/iso639-2/php/English_list.php</param>
		/// <param name="maxResults">The maximum number of articles to be retrieved (value between 1 and 250).</param>
		/// <param name="contents">It returns the news articles metadata in a list containing the URL, title, domain, seen date, and URL of the image.</param>
		public static void Search(string query, string language, string country, int maxResults, out List<OutputParameters> contents)
		{
			if (query == null || query.Trim() == "")
			{
				throw new ArgumentException("The query is required.");
			}

			List<string> languages = new List<string>() { "eng", "spa" };

			if (language == null || !languages.Contains(language))
			{
				throw new ArgumentException("Possible values for 'language': eng, spa");
			}

			if (maxResults < 1 || maxResults > 250)
			{
				throw new ArgumentException("The maximum number of results should be between 1 and 250.");
			}

			// Every call blocks the calling thread for 5 seconds before the request, so calls from
			// one thread are at least that far apart.
			System.Threading.Thread.Sleep(5000);

			// Blocks on the async request. The ConfigureAwait(false) awaits inside keep it from
			// needing the caller's synchronization context.
			string jsonArticles = GDELTGenerate(query, language, country, maxResults).ConfigureAwait(false).GetAwaiter().GetResult();

			parseJson(jsonArticles, out contents);
		}

		#region Generate request

		private static async Task<string> GDELTGenerate(string query, string language, string country, int maxResults)
		{
			string jsonString = "";

			using (HttpClient httpClient = new HttpClient())
			{
				string queryEncoded = query.Trim();

				if (!string.IsNullOrWhiteSpace(country))
				{
					// The country filter goes inside the query text, so it is encoded with it.
					queryEncoded += " sourcecountry:" + country.Trim();
				}

				// "US politics sourcecountry:US" becomes "US+politics+sourcecountry%3AUS".
				queryEncoded = System.Net.WebUtility.UrlEncode(queryEncoded);

				string queryFinal = string.Format("?query={0} sourcelang:{1}&mode=artlist&maxrecords={2}&sort=HybridRel&format=json", queryEncoded, language, maxResults);

				string gdeltAPIURL = "https://api.gdeltproject.org/api/v2/doc/doc" + queryFinal;

				using (var request = new HttpRequestMessage(HttpMethod.Get, ServiceAddress.Resolve(gdeltAPIURL)))
				{
					request.Headers.Add("User-Agent", "MyGDELTapp/1.0");

					HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(false);

					if (response.IsSuccessStatusCode)
					{
						jsonString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					}
					else
					{
						string error = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

						// Any non-success status throws, carrying the reason phrase and the
						// response body.
						throw new ArgumentException("ERROR: " + response.ReasonPhrase + ". Details: " + error);
					}
				}
			}

			return jsonString;
		}

		#endregion Generate request

		#region Parse news articles

		private static void parseJson(string jsonString, out List<OutputParameters> result)
		{
			result = new List<OutputParameters>();

			// Unparseable JSON yields an empty list instead of an exception.
			Root root = TryDeserializeJson(jsonString);

			if (root != null && root.Articles != null)
			{
				// Titles are compared case-insensitively after cleanup, and the first occurrence
				// wins.
				var seenTitles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

				foreach (var article in root.Articles)
				{
					// Seendate must start with eight yyyyMMdd digits. Shorter or non-numeric
					// values throw. This runs before the duplicate check, so even a duplicate
					// article can throw here.
					string date = DateTime.ParseExact(article.Seendate.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");

					// Tabs become spaces and whitespace runs collapse, so titles differing only in
					// spacing count as duplicates.
					string title = Regex.Replace(article.Title.Replace("\t", " "), @"\s{2,}", " ").Trim();

					if (!seenTitles.Add(title))
						continue;

					OutputParameters output = new OutputParameters();
						
					output.Url = article.Url;
					output.Title = title;
					output.Domain = article.Domain;
					output.Seendate = date;

					// Only an empty string becomes "-". A missing image stays null.
					if (article.Socialimage == "")
					{
						output.Socialimage = "-";
					}
					else
					{
						output.Socialimage = article.Socialimage;
					}

					result.Add(output);
				}
			}
		}

		#endregion Parse news articles

		#region Class to determine the output parameters

		public class OutputParameters
		{
			public string Url { get; set; }
			public string Title { get; set; }
			public string Domain { get; set; }
			public string Seendate { get; set; }
			public string Socialimage { get; set; }
		}

		#endregion Class to determine the output parameters

		#region Class for the JSON files with news articles and image per article

		/// <summary>
		/// Articles are deserialized straight into OutputParameters. Newtonsoft matches JSON names
		/// such as "seendate" case-insensitively.
		/// </summary>
		private class Root
		{
			public List<OutputParameters> Articles { get; set; }
		}

		#endregion Class for the JSON files with news articles and image per article

		#region Private functions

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
