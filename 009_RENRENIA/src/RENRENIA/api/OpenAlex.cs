using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;

namespace RENRENIA.api
{
	/// <summary>
	/// Search scholarly works (articles, books, etc.) in OpenAlex based on a query.
	/// </summary>
	public class OpenAlex
	{
		/// <summary>
		/// This method does a search of works in OpenAlex based on a query.
		/// </summary>
		/// <param name="query">The query to look for works (searched in title, abstract and full text).</param>
		/// <param name="parameters">Filters of the search: range of publication years (e.g., 2020-2025), page, number of works per page (1 to 200), and the email of the user (polite pool of OpenAlex).</param>
		/// <param name="findings">It returns the works found in a list containing the ID, DOI, title, year, type, source, and relevance score.</param>
		public static void Search(string query, InputParameters parameters, out List<OutputParameters> findings)
		{
			if (query == null || query.Trim() == "")
			{
				throw new ArgumentException("The query is required.");
			}

			if (parameters == null)
			{
				throw new ArgumentException("Specify the parameters of the API.");
			}

			if (parameters.page < 1)
			{
				throw new ArgumentException("The page should be higher than zero.");
			}

			if (parameters.per_page < 1 || parameters.per_page > 200)
			{
				throw new ArgumentException("The number of works per page should be between 1 and 200.");
			}

			// Blocks on the request so Search can stay synchronous. ConfigureAwait(false) inside
			// the request keeps its continuations off the caller's synchronization context, so a
			// UI thread waiting here does not deadlock.
			string jsonWorks = OpenAlexGenerate(query, parameters).ConfigureAwait(false).GetAwaiter().GetResult();

			parseJson(jsonWorks, out findings);
		}

		#region Generate request

		private static async Task<string> OpenAlexGenerate(string query, InputParameters parameters)
		{
			string jsonString = "";

			using (HttpClient httpClient = new HttpClient())
			{
				// The query is trimmed and URL-encoded, so spaces or '&' in it stay inside the
				// search value.
				string queryFinal = "?search=" + System.Net.WebUtility.UrlEncode(query.Trim());

				if (!string.IsNullOrWhiteSpace(parameters.year))
				{
					queryFinal += "&filter=publication_year:" + parameters.year.Trim();
				}

				// The page-size parameter is sent as "per-page" with a hyphen. For example, page 2
				// with 25 per page appends "&page=2&per-page=25".
				queryFinal += "&page=" + parameters.page + "&per-page=" + parameters.per_page;

				if (!string.IsNullOrWhiteSpace(parameters.email))
				{
					queryFinal += "&mailto=" + System.Net.WebUtility.UrlEncode(parameters.email.Trim());
				}

				string openAlexURL = "https://api.openalex.org/works" + queryFinal;

				// Passing the address through ServiceAddress.Resolve lets RENRENIA_SERVICE_ADDRESS
				// send the call to another server.
				using (var request = new HttpRequestMessage(HttpMethod.Get, ServiceAddress.Resolve(openAlexURL)))
				{
					request.Headers.Add("User-Agent", "TexMiLAB/1.0");

					HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(false);

					// A failed status is raised as ArgumentException with the reason phrase and
					// the response body, so callers get the same exception type as for invalid
					// arguments.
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

		#endregion Generate request

		#region Parse works

		private static void parseJson(string jsonString, out List<OutputParameters> result)
		{
			result = new List<OutputParameters>();

			// A missing or non-array "results" gives an empty list rather than an error. Text that
			// is not JSON still throws here.
			JArray works = JObject.Parse(jsonString)["results"] as JArray;

			if (works == null)
			{
				return;
			}

			foreach (JToken work in works)
			{
				OutputParameters output = new OutputParameters();

				output.id = clean(work["id"]?.ToString());
				output.doi = clean(work["doi"]?.ToString());
				// display_name is used only when the "title" key is absent. A title present as
				// JSON null gives "" and then "-".
				output.title = clean((work["title"] ?? work["display_name"])?.ToString());
				output.year = clean(work["publication_year"]?.ToString());
				output.type = clean(work["type"]?.ToString());
				// A missing level anywhere in primary_location.source.display_name yields null,
				// shown as "-".
				output.source = clean(work["primary_location"]?["source"]?["display_name"]?.ToString());
				// A missing or null relevance_score becomes 0.
				output.score = work["relevance_score"] != null && work["relevance_score"].Type != JTokenType.Null ? work["relevance_score"].Value<double>() : 0;

				result.Add(output);
			}
		}

		#endregion Parse works

		#region Classes to determine the input and output parameters

		public class InputParameters
		{
			/// <summary>Range of publication years (e.g., 2020-2025) or a single year; empty for any year.</summary>
			public string year { get; set; }
			/// <summary>Page of results (from 1).</summary>
			public int page { get; set; } = 1;
			/// <summary>Number of works per page (1 to 200).</summary>
			public int per_page { get; set; } = 25;
			/// <summary>Email of the user, sent to join the polite pool of OpenAlex.</summary>
			public string email { get; set; }
		}

		public class OutputParameters
		{
			public string id { get; set; }
			public string doi { get; set; }
			public string title { get; set; }
			public string year { get; set; }
			public string type { get; set; }
			public string source { get; set; }
			public double score { get; set; }
		}

		#endregion Classes to determine the input and output parameters

		#region Private functions

		// Tabs and line breaks would break the tab-separated tables built from the works; missing values are shown as "-".
		private static string clean(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
			{
				return "-";
			}

			// For example, " A\tstudy\n of X " becomes "A study of X".
			return System.Text.RegularExpressions.Regex.Replace(value, @"\s+", " ").Trim();
		}

		#endregion Private functions
	}
}
