/*
 * Tags text with the UDPipe web service and reshapes the reply into tab-separated tokens,
 * token/lemma/tag strings and a frequency table. The single-text TagUPOS checks its input, picks
 * an English or Spanish model, posts through getResponse and converts the returned CoNLL-U text in
 * prepareResponse. The array overload runs that step once per text and joins each token as
 * token/lemma/tag through reconstructText. The table overload counts those triples across all
 * texts, can drop function words by word list and by tag through isValidWord, and returns one row
 * per distinct triple. Each text costs one blocking HTTP request.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using RENRENIA.data;

namespace RENRENIA.api
{
    public class UDPipe
    {
        /// <summary>
        /// Performs UPOS, XPOS and lemmatization tasks over an input text.
        /// </summary>
        /// <param name="text">Text to analyze.</param>
        /// <param name="language">Language of the text. Value must be "eng" or "spa".</param>
        /// <param name="tokens">CSV result with the tokenizer, lemmatizer and POS tagger (UPOS, XPOS).</param>
        public static void TagUPOS(string text, string language, out string tokens)
        {
            if (text == null || text.Trim() == "")
            {
                throw new ArgumentException("The input text is required.");
            }

            // The limit applies to each text; the array overloads call this method once per
            // element, so every element must fit.
            if (text.Length > 1500)
            {
                throw new ArgumentException("The maximum length of the text should be 1,500 characters.");
            }

            if (language == null || !new List<string> { "eng", "spa" }.Contains(language))
            {
                throw new ArgumentException("Possible values for 'language': " + string.Join(", ", new List<string> { "eng", "spa" }));
            }

            string model = "";
            // The language was already restricted to eng or spa, so the else branch means Spanish.
            if (language == "eng")
            {
                model = "english-ewt-ud-2.15-241121";
            }
            else
            {
                model = "spanish-ancora-ud-2.15-241121";
            }

            string url = "https://lindat.mff.cuni.cz/services/udpipe/api/process";
            var response = getResponse(url, model, text);

            // GetAwaiter().GetResult() blocks until the reply arrives and rethrows a failure from
            // getResponse directly, without wrapping it.
            tokens = prepareResponse(response.GetAwaiter().GetResult());
        }

        /// <summary>
        /// Performs UPOS, XPOS and lemmatization tasks over a set of input texts.
        /// </summary>
        /// <param name="input">Array of texts to analyze.</param>
        /// <param name="language">Language of the array of texts. Value must be "eng" or "spa".</param>
        /// <param name="detailed">Whether to return XPOS (true) or UPOS (false).</param>
        /// <param name="docs">Text reconstructed from the UPOS/XPOS tagging and the word's lemma.</param>
        public static void TagUPOS(string[] input, string language, bool detailed, out List<string> docs)
        {
            docs = new List<string>();
            // An empty array yields an empty docs list.
            for (int i = 0; i < input.Length; i++)
            {
                TagUPOS(input[i], language, out string tokens);

                // Columns are read by the header names that prepareResponse writes: Token, Lemma,
                // UPos and XPos.
                DataMisc.ConvertCSVToTable(tokens, out DataTable dt);

                List<Tuple<string, string, string>> doc = new List<Tuple<string, string, string>>();
                foreach (DataRow dr in dt.Rows)
                {
                    string part = "UPos";
                    if (detailed)
                    {
                        part = "XPos";
                    }
                    // The token keeps its case while the tag is lowercased, so "The cats" could
                    // become "The/the/det cats/cat/noun".
                    doc.Add(new Tuple<string, string, string>(dr["Token"].ToString(), dr["Lemma"].ToString(), dr[part].ToString().ToLower()));
                }

                docs.Add(reconstructText(doc));
            }
        }

        /// <summary>
        /// Performs UPOS, XPOS and lemmatization tasks over a set of input texts.
        /// </summary>
        /// <param name="input">Array of texts to analyze.</param>
        /// <param name="language">Language of the array of texts. Value must be "eng" or "spa".</param>
        /// <param name="stopwords">Whether to remove stopwords or not.</param>
        /// <param name="detailed">Whether to return XPOS (true) or UPOS (false).</param>
        /// <param name="resourcesPath">Path to the working space of RENRENIA.</param>
        /// <param name="words">Words found in the input texts, with its absolute frequency and POS tag.</param>
        public static void TagUPOS(string[] input, string language, bool stopwords, bool detailed, string resourcesPath, out DataTable words)
        {
            TagUPOS(input, language, detailed, out List<string> docs);

            var vocab = new Dictionary<string, int>();
            foreach (string doc in docs)
            {
                // Each token/lemma/tag triple is counted after lowercasing, so "The/the/det" and
                // "the/the/det" merge into one entry.
                foreach (string word in doc.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToLower()).ToArray())
                {
                    if (vocab.ContainsKey(word))
                    {
                        vocab[word] += 1;
                    }
                    else 
                    {
                        vocab.Add(word, 1);
                    }
                }
            }
            // Sorts the entries by count, highest first, and rebuilds the dictionary from that
            // order; rows below are added in the order the dictionary enumerates.
            vocab = vocab.OrderByDescending(key => key.Value).ToDictionary(pair => pair.Key, pair => pair.Value);

            List<string> functionalWords = new List<string>();
            if (stopwords)
            {
                // resourcesPath is joined without a separator, so it must end with one; the list
                // is loaded only when stopwords is true.
                Files.ReadLines(resourcesPath + "others\\words\\" + language + "_functional.txt", out functionalWords);
            }

            Datatable.Create(new string[] { "word", "lemma", "POS", "frequency" }, out words);
            foreach (string word in vocab.Keys)
            {
                var wordRow = words.NewRow();
                string[] wordSplit = word.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);

                // Triples that do not split into exactly three parts are skipped, e.g. the token
                // "and/or" yields five parts, and an empty lemma yields two.
                if (wordSplit.Length == 3) 
                {
                    // The lowercased token, not the lemma, is checked against the function-word
                    // list.
                    if (!stopwords || (stopwords && !functionalWords.Contains(wordSplit[0])))
                    {
                        if (isValidWord(wordSplit[0], wordSplit[2], stopwords, language, detailed))
                        {
                            wordRow["word"] = wordSplit[0];
                            wordRow["lemma"] = wordSplit[1];
                            wordRow["POS"] = wordSplit[2].ToLower();
                            // The frequency is stored as text, not as a number.
                            wordRow["frequency"] = vocab[word].ToString();
                            words.Rows.Add(wordRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends tokenizer and tagger flags, the model name and the raw text as a form body and
        /// asks for JSON. It returns the body on success and throws ArgumentException carrying the
        /// reason phrase otherwise.
        /// </summary>
        private static async Task<string> getResponse(string url, string model, string text)
        {
            string finalResponse = "";
            using (var httpClient = new HttpClient())
            {
                var contentList = new Dictionary<string, string>
                {
                    { "tokenizer", "1" },
                    { "tagger", "1" },
                    { "model", model },
                    { "data", text }
                };
                var content = new FormUrlEncodedContent(contentList);

                using (var request = new HttpRequestMessage(new HttpMethod("POST"), ServiceAddress.Resolve(url)))
                {
                    request.Content = content;
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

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

        private static bool isValidWord(string word, string pos, bool stopwords, string language, bool detailed)
        {
            // The pattern is not anchored, so one ASCII letter anywhere is enough: "3rd" passes
            // and "42" fails.
            bool isValid = Regex.IsMatch(word, @"[a-zA-Z]"); // Non-alphabetic characters are not allowed
            
            if (isValid)
            {
                if (stopwords)
                {
                    // Despite the name, these are content-word tags (adjectives, adverbs, nouns,
                    // proper nouns and verbs in UPOS and tagset form); any tag outside the list
                    // rejects the word.
                    string[] functionalTags = null;
                    if (language == "eng")
                    {
                        functionalTags = new string[] { "adj", "adv", "noun", "propn", "verb", "jj", "jjr", "jjs", "rb", "rbr", "rbs", "nn", "nns", "nnp", "nnps", "vb", "vbd", "vbg", "vbn", "vbp", "vbz" };
                    }

                    if (language == "spa")
                    {
                        functionalTags = new string[] { "adj", "adv", "noun", "propn", "verb", "a", "n", "r", "v" };
                        if (detailed) // Detailed POS tagging is for the Spanish language
                        {
                            // Detailed Spanish tags are cut to their first letter for matching, so
                            // a tag starting with "n" is compared as "n".
                            pos = pos.Substring(0, 1);
                        }
                    }

                    // TagUPOS already limited language to eng or spa, so functionalTags is set
                    // when this line runs.
                    isValid = functionalTags.Contains(pos.ToLower());
                }
            }

            return isValid;
        }

        /// <summary>
        /// Reads the CoNLL-U text held in the JSON "result" field and returns a header plus one row
        /// per word; a missing or empty result gives the header alone.
        /// </summary>
        private static string prepareResponse(string result)
        {
            JToken json = JObject.Parse(result)["result"];
            string jsonResult = json?.Value<string>();
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("Position\tToken\tLemma\tUPos\tXPos");

            if (!string.IsNullOrEmpty(jsonResult))
            {
                int position = 0;
                foreach (var line in jsonResult.Split('\n'))
                {
                    // Skips comment lines starting with "#" and the blank lines that separate
                    // sentences.
                    if (!line.StartsWith("#") && !string.IsNullOrWhiteSpace(line))
                    {
                        var words = line.Split('\t');
                        // IDs with a hyphen, such as "1-2" for a contraction, mark multiword token
                        // ranges, so only their component words are kept; lines with fewer than
                        // five fields are ignored.
                        if (words.Length >= 5 && !words[0].Contains("-"))
                        {
                            // Positions count words from 0 across the whole text and do not
                            // restart at sentence breaks.
                            string pos = position.ToString();
                            string token = words[1];
                            string lemma = words[2];
                            string upos = words[3];
                            string xpos = words[4];

                            stringBuilder.AppendLine(pos + "\t" + token + "\t" + lemma + "\t" + upos.ToLower() + "\t" + xpos.ToLower()); // Lowercase is needed to be compatible with WordNet POS tags.

                            position++;
                        }
                    }
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Joins the triples as token/lemma/tag separated by single spaces; an empty list returns
        /// an empty string.
        /// </summary>
        private static string reconstructText(List<Tuple<string, string, string>> words)
        {
            string finalResult = "";

            foreach (Tuple<string, string, string> tuple in words)
            {
                finalResult += (tuple.Item1 + "/" + tuple.Item2 + "/" + tuple.Item3 + " ");
            }

            return finalResult.Trim();
        }
    }
}
