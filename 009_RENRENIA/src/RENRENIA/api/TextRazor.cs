/*
 * Sends text to the TextRazor analysis API and turns its JSON reply into tab-separated tables.
 * Each public Analyse checks the key and text, posts a form request through getResponse, blocks on
 * the task, and passes the JSON to the matching prepareResponse overload. The words-only path
 * yields one row per token with position, token, an optional lemma and part of speech. The senses
 * path also lists each word's scored candidate senses, which useSynsets reduces to one sense per
 * position, checks against the lemma and maps through a WordNet sense table read under
 * resourcesPath. Positions are the key that links the token table to the sense table.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using RENRENIA.data;

namespace RENRENIA.api
{
    public class TextRazor
    {
        /// <summary>
        /// Produces only the token table; the 10,000-character cap is checked on the raw length
        /// before escaping, so the encoded body can be longer.
        /// </summary>
        public static void Analyse(string apiKey, string text, out string result)
        {
            // Keys made only of whitespace count as missing, and the same holds for the text
            // below.
            if (apiKey == null || apiKey.Trim() == "")
            {
                throw new ArgumentException("The API key is required.");
            }

            if (text == null || text.Trim() == "")
            {
                throw new ArgumentException("The input text is required.");
            }

            if (text.Length > 10000)
            {
                throw new ArgumentException("The maximum length of the text should be 10,000 characters.");
            }

            string url = "https://api.textrazor.com/";
            // Asks the service for word-level output only, so the reply carries no senses.
            string extractors = "words";
            
            var response = getResponse(apiKey, url, extractors, text);

            // .Result blocks the caller until the request finishes, and a failure thrown inside
            // getResponse arrives wrapped in an AggregateException.
            prepareResponse(response.Result, out result);
        }

        /// <summary>
        /// Returns the token table in result1 and the chosen synsets in result2; resourcesPath must
        /// locate the folder that holds datasets\wordnet.
        /// </summary>
        public static void Analyse(string apiKey, string text, string resourcesPath, out string result1, out string result2)
        {
            if (apiKey == null || apiKey.Trim() == "")
            {
                throw new ArgumentException("The API key is required.");
            }

            if (text == null || text.Trim() == "")
            {
                throw new ArgumentException("The input text is required.");
            }

            if (text.Length > 10000)
            {
                throw new ArgumentException("The maximum length of the text should be 10,000 characters.");
            }

            string url = "https://api.textrazor.com/";
            // Adding senses makes the service attach scored candidate senses to each word, which
            // the second prepareResponse reads.
            string extractors = "words,senses";

            var response = getResponse(apiKey, url, extractors, text);

            prepareResponse(response.Result, resourcesPath, out result1, out result2);
        }

        /// <summary>
        /// Parses the sense list built in prepareResponse: the first row is treated as the header
        /// and skipped, and every later row must have three tab-separated fields (position, sense,
        /// score). Input with no lines returns a table with no columns.
        /// </summary>
        private static System.Data.DataTable CsvToDataTable(string csv)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            // Empty lines are dropped, so the trailing newline that AppendLine leaves does not add
            // a row.
            string[] rows = csv.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (rows.Length == 0)
            {
                return dt;
            }

            dt.Columns.Add("position", typeof(int));
            dt.Columns.Add("sense", typeof(string));
            dt.Columns.Add("score", typeof(double));

            for (int i = 1; i < rows.Length; i++)
            {
                string[] values = rows[i].Split(new char[] { '\t' });
                var dr = dt.NewRow();
                // Positions are parsed as 16-bit values before going into the int column, so any
                // position above 32767 fails here.
                dr["position"] = Convert.ToInt16(values[0]);
                dr["sense"] = values[1].ToString().Trim();
                // The score was written with String.Format under the current culture and is read
                // back under the same culture, so the decimal separator matches.
                dr["score"] = Convert.ToDouble(values[2]);
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Posts a form-encoded body with the extractor list and the escaped text, with the key in
        /// the x-textrazor-key header. It returns the raw JSON on success and throws
        /// ArgumentException carrying the reason phrase otherwise.
        /// </summary>
        private static async Task<string> getResponse(string apiKey, string url, string extractors, string text)
        {
            string finalResponse = "";
            using (var httpClient = new HttpClient())
            {
                using (var request = new HttpRequestMessage(new HttpMethod("POST"), ServiceAddress.Resolve(url)))
                {
                    request.Headers.TryAddWithoutValidation("x-textrazor-key", apiKey);

                    var contentList = new List<string>();
                    contentList.Add("extractors=" + extractors);
                    // Only the text is escaped; the extractors value is sent as written, comma
                    // included.
                    contentList.Add("text=" + Uri.EscapeDataString(text));
                    request.Content = new StringContent(string.Join("&", contentList), Encoding.UTF8);
                    request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/x-www-form-urlencoded");

                    var response = await httpClient.SendAsync(request).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        finalResponse = await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        throw new ArgumentException("ERROR: " + response.ReasonPhrase);
                    }
                }
            }

            return finalResponse;
        }

        private static void prepareResponse(string response, out string result)
        {
            JToken json = JObject.Parse(response)["response"]["sentences"];

            StringBuilder stringBuilder = new StringBuilder();
            // Decided before the loop so that the header and every row agree: if any word in any
            // sentence has a lemma, rows without one get an empty lemma field, e.g. position 3,
            // token "the", tag DT is written as "3\tthe\t\tDT" rather than "3\tthe\tDT".
            bool lemmaIsAvailable = json.Any(s => s["words"].Any(w => w["lemma"] != null));
            foreach (JToken sentence in json)
            {
                foreach (JToken word in sentence["words"])
                {
                    int position = word["position"].Value<int>();
                    string token = word["token"].Value<string>();
                    string partOfSpeech = word["partOfSpeech"].Value<string>();

                    if (word["lemma"] != null)
                    {
                        string lemma = word["lemma"].Value<string>();
                        stringBuilder.AppendLine(String.Format("{0}\t{1}\t{2}\t{3}", position, token, lemma, partOfSpeech));
                        lemmaIsAvailable = true;
                    }
                    else
                    {
                        stringBuilder.AppendLine(lemmaIsAvailable ? String.Format("{0}\t{1}\t\t{2}", position, token, partOfSpeech) : String.Format("{0}\t{1}\t{2}", position, token, partOfSpeech));
                    }
                }
            }

            result = stringBuilder.ToString();
            // The header is picked to match the column count used for the rows.
            if (lemmaIsAvailable)
            {
                result = "position\ttoken\tlemma\tpartOfSpeech" + Environment.NewLine + result;
            }
            else
            {
                result = "position\ttoken\tpartOfSpeech" + Environment.NewLine + result;
            }
        }

        /// <summary>
        /// Always writes the lemma column, blank when a word has none, and writes one sense line
        /// per candidate, so a position can appear several times in the sense list.
        /// </summary>
        private static void prepareResponse(string response, string resourcesPath, out string result1, out string result2)
        {
            JToken json = JObject.Parse(response)["response"]["sentences"];

            StringBuilder stringBuilder1 = new StringBuilder();
            StringBuilder stringBuilder2 = new StringBuilder();

            stringBuilder1.AppendLine("position\ttoken\tlemma\tpartOfSpeech");
            stringBuilder2.AppendLine("position\tsense\tscore");
            foreach (JToken sentence in json)
            {
                foreach (JToken word in sentence["words"])
                {
                    int position = word["position"].Value<int>();

                    string token = word["token"].Value<string>();
                    // ?. leaves lemma null when the field is absent, and String.Format prints a
                    // null argument as empty.
                    string lemma = word["lemma"]?.Value<string>();
                    string partOfSpeech = word["partOfSpeech"].Value<string>();
                    stringBuilder1.AppendLine(String.Format("{0}\t{1}\t{2}\t{3}", position, token, lemma, partOfSpeech));

                    if (word["senses"] != null)
                    {
                        foreach (JToken sense in word["senses"])
                        {
                            string synset = sense["synset"].Value<string>();
                            double score = sense["score"].Value<double>();

                            stringBuilder2.AppendLine(String.Format("{0}\t{1}\t{2}", position, synset, score));
                        }
                    }
                }
            }

            result1 = stringBuilder1.ToString();
            result2 = useSynsets(result1, stringBuilder2.ToString(), resourcesPath);
        }

        // Adjust synsets with WordNet
        private static string useSynsets(string csv1, string csv2, string resourcesPath)
        {
            // dt is the token table, used to look up each position's lemma; dt2 is the sense list
            // and dt3 the WordNet mapping keyed by sense_key.
            DataMisc.ConvertCSVToTable(csv1, out System.Data.DataTable dt);
            var dt2 = CsvToDataTable(csv2);
            // Sorting by position and then by descending score puts each word's best sense first,
            // which the positions check below depends on.
            dt2.DefaultView.Sort = "position ASC, score DESC";
            dt2 = dt2.DefaultView.ToTable();
            Files.ReadDataTable(resourcesPath + "\\datasets\\wordnet\\eng_sense_textrazor.csv", out System.Data.DataTable dt3);

            Datatable.Create(new string[] { "position", "lemma", "synset" }, out System.Data.DataTable dtSynsets);

            // A position is recorded only once a sense is accepted, so if the best sense fails the
            // lemma test the next-best sense for that word is tried.
            List<string> positions = new List<string>();
            foreach (System.Data.DataRow dr in dt2.Rows)
            {
                var position = dr["position"].ToString();
                if (positions.Contains(position)) // It takes into account only the first sense of the word (the one with the highest score)
                {
                    continue;
                }

                var sense = dr["sense"].ToString();
                if (sense.Contains(".s.")) // Different PoS tagging nomenclatures
                {
                    sense = sense.Replace(".s.", ".a.");
                }
                var drSynsetRow = dtSynsets.NewRow();
                drSynsetRow["position"] = position;
                var originalWord = dt.Select("position = '" + position + "'");
                drSynsetRow["lemma"] = originalWord[0]["lemma"];
                // For example, a word with lemma "run" accepts a sense that begins with "run" and
                // rejects one that begins with "go".
                if (sense.StartsWith(drSynsetRow["lemma"].ToString())) // If the first leter/s of the synset do not correspond to the target word, we do not pick the synset
                {
                    // Single quotes are doubled to escape them inside the DataTable filter. If
                    // several rows match, the last one's synset is kept; with no match the synset
                    // stays empty, but the row is still added.
                    var foundSynset = dt3.Select("sense_key = '" + sense.Replace("'", "''") + "'");
                    foreach (System.Data.DataRow dr2 in foundSynset)
                    {
                        drSynsetRow["synset"] = dr2["synset"];
                    }
                    dtSynsets.Rows.Add(drSynsetRow);
                    positions.Add(position);
                }
            }
            // The CSV text is written back into csv2, replacing the sense list it held on entry.
            Datatable.ConvertToString(dtSynsets, out csv2);

            return csv2;
        }
    }
}
