using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using RENRENIA.data;

namespace RENRENIA.api
{
    public class NameTag
    {
        /// <summary>
        /// Recognizes the named entities (persons, locations, organizations, etc.) of a set of texts using the LINDAT NameTag web service.
        /// </summary>
        /// <param name="input">Array of texts to analyze.</param>
        /// <param name="entities">Named entities found in the input texts, with their type and absolute frequency (fields: entity, type, frequency).</param>
        public static void RecognizeNamedEntities(string[] input, out DataTable entities)
        {
            // An empty array also fails here, since All is true for no elements; blank entries
            // among real texts are skipped in the loop instead.
            if (input == null || input.All(s => string.IsNullOrWhiteSpace(s)))
            {
                throw new ArgumentException("The input text is required.");
            }

            string url = "https://lindat.mff.cuni.cz/services/nametag/api/recognize";

            // Keyed by entity text and type together, so the same text tagged with two types is
            // counted once per type.
            var counts = new Dictionary<Tuple<string, string>, int>();
            foreach (string text in input)
            {
                if (string.IsNullOrWhiteSpace(text))
                {
                    continue;
                }

                // One request per non-blank text, sent one after another, each with a new
                // HttpClient.
                var response = getResponse(url, text);

                foreach (var entity in prepareResponse(response.GetAwaiter().GetResult()))
                {
                    if (counts.ContainsKey(entity))
                    {
                        counts[entity] += 1;
                    }
                    else
                    {
                        counts.Add(entity, 1);
                    }
                }
            }

            Datatable.Create(new string[] { "entity", "type", "frequency" }, out entities);
            // Most frequent first; ties follow dictionary enumeration order, which is not defined.
            foreach (var pair in counts.OrderByDescending(p => p.Value))
            {
                var row = entities.NewRow();
                row["entity"] = pair.Key.Item1;
                row["type"] = pair.Key.Item2;
                row["frequency"] = pair.Value.ToString();
                entities.Rows.Add(row);
            }
        }

        private static async Task<string> getResponse(string url, string text)
        {
            string finalResponse = "";
            using (var httpClient = new HttpClient())
            {
                var contentList = new Dictionary<string, string>
                {
                    { "input", "untokenized" },
                    { "output", "vertical" },
                    { "data", text }
                };
                var content = new FormUrlEncodedContent(contentList);

                using (var request = new HttpRequestMessage(new HttpMethod("POST"), ServiceAddress.Resolve(url)))
                {
                    request.Content = content;
                    // JSON is requested because prepareResponse reads the vertical text from its
                    // "result" field.
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    var response = await httpClient.SendAsync(request).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        finalResponse = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    }
                    else
                    {
                        // Only the reason phrase is reported; the body is not read.
                        throw new ArgumentException("ERROR: " + response.ReasonPhrase);
                    }
                }
            }

            return finalResponse;
        }

        // The vertical output has one entity per line: token ranges, type and text of the entity, separated by tabs.
        private static List<Tuple<string, string>> prepareResponse(string result)
        {
            // A missing or empty "result" gives an empty list rather than an error.
            string vertical = JObject.Parse(result)["result"]?.Value<string>();

            var found = new List<Tuple<string, string>>();
            if (!string.IsNullOrEmpty(vertical))
            {
                foreach (var line in vertical.Split('\n'))
                {
                    // TrimEnd('\r') handles CRLF line ends. A line "<ranges>\t<type>\t<text>"
                    // yields (text, type); lines with fewer than three fields or blank text, such
                    // as a trailing empty line, are skipped.
                    var fields = line.TrimEnd('\r').Split('\t');
                    if (fields.Length >= 3 && fields[2].Trim() != "")
                    {
                        found.Add(new Tuple<string, string>(fields[2].Trim(), fields[1].Trim()));
                    }
                }
            }

            return found;
        }
    }
}
