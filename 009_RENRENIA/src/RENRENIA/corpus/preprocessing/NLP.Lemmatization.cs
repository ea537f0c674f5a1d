/*
 * Turns raw or POS-tagged text into lemmas, stems, sentence lists, language-filtered document
 * lists, passive-voice n-grams, WordNet synsets and groups, and UDPipe tag tables, mostly through
 * static methods that return results via out parameters. Lemmatization runs through
 * PrepareDBLemmatize, which loads the per-language morphology and lemma-frequency CSV tables and
 * attaches lookup dictionaries to their ExtendedProperties. The core LemmatizeWord overload reads
 * those dictionaries back, so its tables must come from PrepareDBLemmatize first. The word-level
 * convenience overloads reload the tables on every call, while the document-level ones load them
 * once and lemmatize each token. UPOS tagging goes from LoadUPosModel through TagUPOS, whose
 * slash-joined "token/lemma/tag" strings are what GetVoiceContext and the n-gram LemmatizeWords
 * scan.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Accord.MachineLearning.Text.Stemmers;
using RENRENIA.data;
using static RENRENIA.corpus.preprocessing.NLP.UPosTagging;
using PragmaticSegmenterNet;

namespace RENRENIA.corpus.preprocessing
{
    public partial class NLP
    {
        /// <summary>
        /// Finds passive-voice n-grams in POS-tagged documents, where tokens are space-separated
        /// "form/lemma/TAG" triples, and pairs each distinct n-gram with quotations drawn from the
        /// raw docs. For any language other than "eng" or "spa" no pattern is added, so no n-gram
        /// is found, getQuotations is never called and prepareOutputDataset receives empty
        /// dictionaries.
        /// </summary>
        public static void GetVoiceContext(string[] docs, List<string> posTaggedDocs, string language, out string voice)
        {
            Dictionary<string, string> regexVoice = new Dictionary<string, string>();
            if (language == "eng")
            {
                // English passive: a token whose lemma is "be" and whose tag is VB, VBZ, VBP, VBD
                // or VBN, then any number of RB adverb tokens, then a VBN participle; the two
                // groups capture the auxiliary form and the participle form.
                regexVoice.Add("voice-passive", @"\b([^/\s]+)/be/VB[ZPDN]?(?:\s[^/\s]+/[^/\s]+/RB)*\s([^/\s]+)/[^/\s]+/VBN\b");
                // Negative passive: a contraction token whose lemma and tag are both "_", as left
                // by the cleanup below, then optional RB adverbs and a VBN participle.
                regexVoice.Add("voice-passive_neg", @"\b(isn't|aren't|wasn't|weren't)/_/_(?:\s[^/\s]+/[^/\s]+/RB)*\s([^/\s]+)/[^/\s]+/VBN\b");
            }
            else if (language == "spa")
            {
                // Spanish passive: a form of "ser" whose tag is "vs" plus five word characters, at
                // most one RB token, then a token whose tag is "vmp" plus four characters.
                regexVoice.Add("voice-passive", @"\b(\p{L}+)/ser/vs\w{5}(?:\s\p{L}+/\p{L}+/RB)?\s(\p{L}+)/\p{L}+/vmp\w{4}\b");
                // Reflexive passive: "se" with a tag starting with "p", directly followed by a
                // token whose tag is "v" plus six characters.
                regexVoice.Add("voice-passive_refleja", @"\b(se)/\p{L}+/p\w+\s(\p{L}+)/\p{L}+/v\w{6}\b");
            }

            var ngrams = new Dictionary<string, string[]>();
            var ngramsRegexPair = new Dictionary<string, string>();
            foreach (string doc in posTaggedDocs)
            {
                string document = doc;
                if (language == "eng")
                {
                    // Drops the expanded parts of a contraction: after a "form/_/_" token, a
                    // following be-token and "n't/not/RB" are removed, so "isn't/_/_ is/be/VBZ
                    // n't/not/RB given/give/VBN" becomes "isn't/_/_ given/give/VBN" and the
                    // negative pattern can match.
                    document = Regex.Replace(doc, @"\b(?<=[^/\s]+/_/_)\s[^/\s]+/(be)/VB[ZPDN]?\sn't/not/RB", "").Trim();
                }
                foreach (var regKey in regexVoice.Keys)
                {
                    // IgnoreCase lets tags and lemmas match in any case; the regex is rebuilt for
                    // every document and pattern key.
                    Regex regex = new Regex(regexVoice[regKey], RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    foreach (Match match in regex.Matches(document))
                    {
                        // Joins the successful capture groups, skipping group 0 (the whole match),
                        // and lowercases them: "Was/be/VBD given/give/VBN" gives "was given".
                        string ngram = string.Join(" ", match.Groups.Cast<Group>().Skip(1).Where(g => g.Success).Select(g => g.Value)).ToLower();
                        // The first pattern that yields an n-gram keeps it; later matches in any
                        // document or pattern are ignored, so ngramsRegexPair records the first
                        // key that found it.
                        if (!ngrams.ContainsKey(ngram))
                        {
                            ngrams.Add(ngram, null);
                            ngramsRegexPair[ngram] = regKey;
                        }
                    }
                }
            }
            // Iterates a snapshot of the keys so the loop does not enumerate the dictionary it is
            // writing values into.
            foreach (var key in ngrams.Keys.ToList())
            {
                ngrams[key] = getQuotations(key, docs, language);
            }
            voice = prepareOutputDataset(ngrams, ngramsRegexPair);
        }

        /// <summary>
        /// Labels each n-gram with the WordNet group of its synset from synsets_group.csv, or "-"
        /// when the synset has no row. If primaryGroups maps a group, say "verb.motion" to "move",
        /// the label becomes "move-motion"; otherwise only a "noun." prefix is stripped, so
        /// "noun.artifact" becomes "artifact".
        /// </summary>
        public static void GetWordNetGroups(Dictionary<string, string> ngrams, string resourcesPath, out Dictionary<string, string> result)
        {
            var primaryGroups = retrieveWordNetGroups();

            // This path is joined with a leading backslash, so resourcesPath is expected without a
            // trailing separator here, unlike PrepareDBLemmatize and LoadUPosModel, which append
            // directly.
            Files.ReadDataTable(resourcesPath + "\\datasets\\wordnet\\synsets_group.csv", out var synsetsTest);

            result = new Dictionary<string, string>();
            foreach (var key in ngrams.Keys.ToList())
            {
                var group = "-";
                string synset = ngrams[key];
                // Single quotes are doubled to form a valid DataTable.Select string literal; only
                // the first matching row is read below.
                var drs = synsetsTest.Select("synset = '" + synset?.Replace("'", "''") + "'");
                if (drs.Length > 0)
                {
                    group = drs[0]["group"].ToString();
                    if (primaryGroups.TryGetValue(@group, out var primary))
                    {
                        group = $"{primary}-" + @group.Replace("verb.", "");
                    }
                    else
                    {
                        group = @group.Replace("noun.", "");
                    }
                }

                result.Add(key, group);
            }
        }

        /// <summary>
        /// Keeps, in row order of the ngrams table, up to topNumber n-grams that have synset
        /// results, each with its score and most frequent synset. Rows without synsets do not count
        /// toward topNumber; if topNumber is zero or negative the counter never equals it, so every
        /// matching row is kept.
        /// </summary>
        public static void GetWordNetSynsets(string[] input, string language, DataTable ngrams, int topNumber, string resourcesPath, out DataTable result)
        {
            // Blocks on the asynchronous synset lookup until it completes.
            var ngramsSynsetsValues = getWordNetSynsetsAsync(input, language, resourcesPath).GetAwaiter().GetResult();

            var ngramsSynsets = new Dictionary<string, Tuple<string, string>>();   // ngram | (score, synset)

            int ngramIndex = 0;
            foreach (DataRow dr in ngrams.Rows)
            {
                string ngram = dr["ngram"].ToString();
                string score = dr["score"].ToString();
                if (ngramsSynsetsValues.ContainsKey(ngram))
                {
                    // Most frequent synset wins; GroupBy keeps first-appearance order and
                    // OrderByDescending is stable, so ties go to the synset seen first:
                    // ["s1","s2","s2"] gives "s2", ["s1","s2"] gives "s1".
                    string synsetValue = ngramsSynsetsValues[ngram].GroupBy(s => s).OrderByDescending(g => g.Count()).First().Key;
                    ngramsSynsets.Add(ngram, new Tuple<string, string>(score, synsetValue));

                    ngramIndex += 1;
                    if (ngramIndex == topNumber)
                    {
                        break;
                    }
                }
            }

            result = new DataTable();
            Datatable.Create(new string[] {"ngram", "score", "synset"}, out result);
            foreach (var ngram in ngramsSynsets.Keys)
            {
                var rw = result.NewRow();
                rw["ngram"] = ngram;
                rw["score"] = ngramsSynsets[ngram].Item1;
                rw["synset"] = ngramsSynsets[ngram].Item2;
                result.Rows.Add(rw);
            }
        }

        /// <summary>
        /// Loads the morphology and frequency tables for the language, then lemmatizes through the
        /// overload that takes the prepared tables.
        /// </summary>
        public static void LemmatizeDocument(string input, string language, string inputType, string resourcesPath, out Dictionary<int, string[]> lemmatizedDocs)
        {
            PrepareDBLemmatize(language, null, resourcesPath, out var morpho, out var frequency, out var stopwords);

            LemmatizeDocument(input, language, inputType, morpho, frequency, out lemmatizedDocs);
        }

        /// <summary>
        /// Writes each entry of the lemmatized dictionary as one line rebuilt by ReconstructText,
        /// in the dictionary's key enumeration.
        /// </summary>
        public static void LemmatizeDocument(string input, string language, string inputType, string resourcesPath, out string result)
        {
            LemmatizeDocument(input, language, inputType, resourcesPath, out Dictionary<int, string[]> lemmas);
            var text = new StringBuilder();
            foreach (int key in lemmas.Keys)
            {
                var sentence = lemmas[key];
                text.AppendLine(ReconstructText(sentence));
            }
            result = text.ToString();
        }

        /// <summary>
        /// Loads the tables once, then cleans, tokenizes and lemmatizes each document token by
        /// token with no category filter; the output holds one rebuilt text per input, in input
        /// order.
        /// </summary>
        public static void LemmatizeDocument(string[] input, string language, string resourcesPath, out List<string> lemmatizedDocs)
        {
            PrepareDBLemmatize(language, null, resourcesPath, out var morpho, out var frequency, out var stopwords);

            lemmatizedDocs = new List<string>();
            foreach (string datum in input)
            {
                TextModification.CleanDocument(datum, out var data);
                Tokenize(data, out var tokens);
                for (int t = 0; t < tokens.Length; t++)
                {
                    LemmatizeWord(tokens[t], language, "", morpho, frequency, out var temp);
                    tokens[t] = temp;
                }
                var txt = ReconstructText(tokens);
                lemmatizedDocs.Add(txt);
            }
        }

        /// <summary>
        /// Builds a lemma frequency table over all inputs: each token is lemmatized, lowercased and
        /// counted if isValidWord accepts it against the stoplist. With a null stoplistFile,
        /// stopwords stays null when passed to isValidWord. Counts are stored as strings.
        /// </summary>
        public static void LemmatizeDocument(string[] input, string language, string stoplistFile, string resourcesPath, out DataTable lemmas)
        {
            PrepareDBLemmatize(language, stoplistFile, resourcesPath, out var morpho, out var frequency, out var stopwords);

            var collection = new Dictionary<string, int>();
            foreach (string datum in input)
            {
                TextModification.CleanDocument(datum, out var data);
                Tokenize(data, out var tokens);
                for (int t = 0; t < tokens.Length; t++)
                {
                    LemmatizeWord(tokens[t], language, "", morpho, frequency, out var str);
                    // Lowercasing after lemmatization merges lemmas that differ only in case into
                    // one count.
                    str = str.ToLower();
                    if (isValidWord(str, stopwords))
                    {
                        if (collection.ContainsKey(str))
                        {
                            collection[str] = collection[str] + 1;
                        }
                        else
                        {
                            collection.Add(str, 1);
                        }
                    }
                }
            }

            // Sorts by count descending; the sort is stable, so lemmas with equal counts keep the
            // order in which they were first counted.
            collection = collection.OrderByDescending(key => key.Value).ToDictionary(pair => pair.Key, pair => pair.Value);
            Datatable.Create(new string[] { "lemma", "frequency" }, out lemmas);
            foreach (string key in collection.Keys)
            {
                DataRow rw = lemmas.NewRow();
                rw["lemma"] = key;
                rw["frequency"] = collection[key].ToString();
                lemmas.Rows.Add(rw);
            }
        }

        /// <summary>
        /// Restricts the lookup to one category by building " and cat = '&lt;pos&gt;'", a form the
        /// core overload recognizes and answers from its word+category index; tables are reloaded
        /// on every call.
        /// </summary>
        public static void LemmatizeWord(string word, string pos, string language, string resourcesPath, out string lemma)
        {
            PrepareDBLemmatize(language, null, resourcesPath, out var morpho, out var frequency, out var stopwords);

            string command = " and cat = '" + pos + "'";
            LemmatizeWord(word, language, command, morpho, frequency, out lemma);
        }

        /// <summary>
        /// Unfiltered lookup; tables are reloaded on every call.
        /// </summary>
        public static void LemmatizeWord(string word, string language, string resourcesPath, out string lemma)
        {
            PrepareDBLemmatize(language, null, resourcesPath, out var morpho, out var frequency, out var stopwords);

            string command = "";
            LemmatizeWord(word, language, command, morpho, frequency, out lemma);
        }

        /// <summary>
        /// Core lemmatizer working on tables prepared by PrepareDBLemmatize. Candidates are flat
        /// [lemma, cat, lemma, cat, ...] arrays taken from the form index (empty command), the
        /// form+category index (" and cat = 'x'" command) or, for any other command, a
        /// DataTable.Select filter with the command appended. With no candidates the word is
        /// returned as it is, except in Spanish, where removeClitic decides.
        /// </summary>
        public static void LemmatizeWord(string word, string language, string command, DataTable morpho, DataTable frequency, out string lemma)
        {
            lemma = word;

            // Forms containing an apostrophe are returned unchanged before any index is read.
            if (word.Contains("'")) { return; }

            // Missing properties read back as null, so the lookups below throw unless morpho and
            // frequency were prepared by PrepareDBLemmatize.
            var morphoIndex = (Dictionary<string, string[]>)morpho.ExtendedProperties["LemmatizeWord.MorphoIndex"];
            var morphoCatIndex = (Dictionary<string, string[]>)morpho.ExtendedProperties["LemmatizeWord.MorphoCatIndex"];
            var freqIndex = (Dictionary<string, int>)frequency.ExtendedProperties["LemmatizeWord.FrequencyIndex"];
            var freqCatIndex = (Dictionary<string, int>)frequency.ExtendedProperties["LemmatizeWord.FrequencyCatIndex"];

            string[] lemmaCat;
            lemmaCat = null;
            if (string.IsNullOrEmpty(command))
            {
                morphoIndex.TryGetValue(word, out lemmaCat);
            }
            else if (command.StartsWith(" and cat = '", StringComparison.Ordinal) && command.EndsWith("'"))
            {
                // 12 is the length of the " and cat = '" prefix and 13 adds the closing quote: "
                // and cat = 'v'" (14 characters) yields Substring(12, 1) = "v".
                var catFilter = command.Substring(12, command.Length - 13);
                morphoCatIndex.TryGetValue(word + "\0" + catFilter, out lemmaCat);
            }
            else
            {
                // Fallback for commands the indexes cannot serve: the raw command extends the
                // filter and matching rows are flattened into the same lemma/cat pair layout.
                string filter = "word = '" + word + "'" + command;
                var drs = morpho.Select(filter);
                if (drs.Length > 0)
                {
                    int lemmaPos = morpho.Columns["lemma"].Ordinal;
                    int catPos = morpho.Columns["cat"].Ordinal;
                    lemmaCat = new string[drs.Length * 2];
                    for (int i = 0; i < drs.Length; i++)
                    {
                        lemmaCat[i * 2] = drs[i][lemmaPos].ToString();
                        lemmaCat[i * 2 + 1] = drs[i][catPos].ToString();
                    }
                }
            }

            if (lemmaCat != null && lemmaCat.Length > 0)
            {
                // A single pair means exactly one candidate, whose lemma is returned directly.
                if (lemmaCat.Length == 2)
                {
                    lemma = lemmaCat[0];
                }
                else
                {
                    // Distinct candidate lemmas, each keeping the first category it appeared with.
                    Dictionary<string, string> lemmas = new Dictionary<string, string>();
                    string oLemma = null;
                    for (int i = 0; i < lemmaCat.Length; i += 2)
                    {
                        var l = lemmaCat[i];
                        var c = lemmaCat[i + 1];

                        if (!lemmas.ContainsKey(l))
                        {
                            lemmas.Add(l, c);
                            // The first distinct lemma whose category is "o" wins outright, before
                            // any frequency comparison.
                            if (oLemma == null && c == "o") { oLemma = l; }
                        }
                    }

                    // The surface form joins as a candidate with category "-", so it can win the
                    // frequency vote; the count stays 1 only when every candidate lemma equals the
                    // word.
                    if (!lemmas.ContainsKey(word)) { lemmas.Add(word, "-"); }
                    if (lemmas.Count > 1)
                    {
                        lemma = oLemma;
                        if (lemma == null)
                        {
                            // Frequency vote starting from the word with 0: a lemma replaces the
                            // current best only with a strictly higher count, so ties keep the
                            // earlier candidate and, if none has a positive count, the word itself
                            // is returned. Candidates A (5) and B (9) give B.
                            string maxLemma = word;
                            int maxFreq = 0;
                            foreach (var kvp in lemmas)
                            {
                                string tempLema = kvp.Key;

                                int temp = 0;
                                if (string.IsNullOrEmpty(command))
                                {
                                    freqIndex.TryGetValue(tempLema, out temp);
                                }
                                else
                                {
                                    // With a category filter, frequencies come from the
                                    // lemma+category index using the filter's category, not each
                                    // candidate's own category.
                                    var catFilter = command.Substring(12, command.Length - 13);
                                    freqCatIndex.TryGetValue(tempLema + "\0" + catFilter, out temp);
                                }

                                if (temp > maxFreq)
                                {
                                    maxLemma = tempLema;
                                    maxFreq = temp;
                                }
                            }
                            lemma = maxLemma;
                        }
                    }
                    else
                    {
                        // Only one distinct entry is left, which by the step above is the word
                        // itself, so the word is returned.
                        foreach (var kvp in lemmas)
                        {
                            lemma = kvp.Key;
                        }
                    }
                }
            }
            else if (language == "spa")
            {
                lemma = removeClitic(word, morpho, frequency);
            }
        }

        /// <summary>
        /// Loads the tables once and lemmatizes each word without a category filter, keeping
        /// positions aligned with the input.
        /// </summary>
        public static void LemmatizeWords(string[] words, string language, string resourcesPath, out string[] lemmas)
        {
            PrepareDBLemmatize(language, null, resourcesPath, out var morpho, out var frequency, out var stopwords);

            string command = "";
            lemmas = new string[words.Length];
            for (int s = 0; s < words.Length; s++)
            {
                LemmatizeWord(words[s], language, command, morpho, frequency, out var word);
                lemmas[s] = word;
            }
        }

        /// <summary>
        /// Lemmatizes n-grams without dictionaries by reading lemmas from POS-tagged
        /// "form/lemma/TAG" documents. Each space-separated token, stripped of trailing
        /// punctuation, is matched case-insensitively, and its first occurrence across the
        /// documents wins. Unfound tokens become empty strings, so "was given." against "was/be/VBD
        /// given/give/VBN" gives "be give" and against an empty list gives " ".
        /// </summary>
        public static void LemmatizeWords(string[] ngrams, List<string> posTaggedDocs, out string[] lemmas)
        {
            int nTokens = ngrams.Length;

            lemmas = new string[nTokens];
            for (int i = 0; i < nTokens; i++)
                lemmas[i] = ""; // default (garante string)

            // Diccionario objetivo: token (ngram) -> lemma
            var lemmaByToken = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // Precargar tokens que realmente existan en ngrams
            var wanted = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // Punctuación mínima a limpiar en bordes (sin dañar casos con '/')
            var punct = new[] { '.', ',', ';', '!', '?', ':' };

            for (int i = 0; i < nTokens; i++)
            {
                var ng = ngrams[i];
                // Null or empty n-grams keep their "" output slot.
                if (string.IsNullOrEmpty(ng))
                    continue;

                // Separación por espacio
                var toks = ng.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var t0 in toks)
                {
                    // Only trailing punctuation is removed, so "given." and "given" share one key;
                    // leading characters and '/' are left alone.
                    var t = t0.Trim().TrimEnd(punct);
                    if (!lemmaByToken.ContainsKey(t))
                    {
                        lemmaByToken[t] = null;
                        wanted.Add(t);
                    }
                }
            }

            // Counts tokens still unresolved so the document scan can stop as soon as all are
            // found.
            int remaining = wanted.Count;
            for (int d = 0; d < posTaggedDocs.Count && remaining > 0; d++)
            {
                var doc = posTaggedDocs[d];
                if (string.IsNullOrEmpty(doc))
                    continue;

                // Recorrido manual por tokens: "token/lemma/POS ..."
                // Minimizamos allocations: sólo creamos string cuando encontramos un token que nos interesa.
                int n = doc.Length;

                int pos = 0;
                // Manual scan splitting the document on single spaces; only tokens of interest
                // allocate strings.
                while (pos < n && remaining > 0)
                {
                    // saltar espacios
                    while (pos < n && doc[pos] == ' ') pos++;
                    if (pos >= n) break;

                    int tokStart = pos;

                    // avanzar hasta espacio (fin token)
                    while (pos < n && doc[pos] != ' ') pos++;
                    int tokEnd = pos;

                    // buscar los dos primeros '/' dentro del token
                    int slash1 = -1;
                    int slash2 = -1;

                    // Only the first two slashes matter: the form precedes the first, the lemma
                    // lies between the first and second, and the tag is ignored.
                    for (int i = tokStart; i < tokEnd; i++)
                    {
                        if (doc[i] == '/')
                        {
                            if (slash1 < 0) slash1 = i;
                            else { slash2 = i; break; }
                        }
                    }

                    // Requires a non-empty form and two slashes; tokens in any other shape are
                    // skipped.
                    if (slash1 > tokStart && slash2 > slash1)
                    {
                        // form = [tokStart, slash1)
                        int formLen = slash1 - tokStart;

                        string form = doc.Substring(tokStart, formLen).Trim().TrimEnd(punct);

                        if (wanted.Contains(form))
                        {
                            int lemStart = slash1 + 1;
                            int lemLen = slash2 - lemStart;

                            // lemma = [lemStart, slash2)
                            string lemma = doc.Substring(lemStart, lemLen).Trim();

                            // primera ocurrencia gana
                            lemmaByToken[form] = lemma;
                            // Removing the form from wanted stops later occurrences from
                            // overwriting it, which is what makes the first occurrence win.
                            wanted.Remove(form);
                            remaining--;
                        }
                    }
                }
            }

            // Reconstrucción de lemmas
            for (int i = 0; i < nTokens; i++)
            {
                var ng = ngrams[i];
                if (string.IsNullOrEmpty(ng))
                    continue;

                // Splits and trims exactly as the first pass did, so keys built there are found
                // here.
                var toks = ng.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var outLems = new string[toks.Length];

                for (int j = 0; j < toks.Length; j++)
                {
                    var t = toks[j].Trim().TrimEnd(punct);
                    // A null value marks a token never found in any document.
                    if (lemmaByToken.TryGetValue(t, out var lem) && lem != null)
                        outLems[j] = lem;
                    else
                        outLems[j] = ""; // mantén cardinalidad sin inventar
                }

                lemmas[i] = string.Join(" ", outLems);
            }
        }

        /// <summary>
        /// Loads the "&lt;language&gt;_morpho.csv" and "&lt;language&gt;_lemma_freq.csv" tables and
        /// the optional stoplist in parallel, then builds four lookup indexes and stores them on
        /// the tables' ExtendedProperties for LemmatizeWord. resourcesPath is concatenated
        /// directly, so it must end with a separator. With no stoplistFile, stopwords is null.
        /// Every call rereads the files and rebuilds the indexes.
        /// </summary>
        public static void PrepareDBLemmatize(string language, string stoplistFile, string resourcesPath,
            out DataTable morpho, out DataTable frequency, out List<string> stopwords)
        {
            DataTable morphoLocal = null;
            DataTable frequencyLocal = null;
            List<string> stopwordsLocal = null;

            var tasks = new[]
            {
                new Action(() => {
                    string m = resourcesPath + @"datasets\morpho\" + language + "_morpho.csv";
                    Files.ReadDataTable(m, out morphoLocal);
                }),
                new Action(() => {
                    string f = resourcesPath + @"datasets\frequency\" + language + "_lemma_freq.csv";
                    Files.ReadDataTable(f, out frequencyLocal);
                }),
                new Action(() => {
                    if (stoplistFile != null) { Files.ReadLines(stoplistFile, out stopwordsLocal); }
                })
            };
            // Waits for all three loads; an exception in any of them surfaces from here as an
            // AggregateException.
            Parallel.Invoke(tasks);

            morpho = morphoLocal;
            frequency = frequencyLocal;
            stopwords = stopwordsLocal;

            // -------------------------
            // 1) Morfo index: form -> (lemma, cat) pares
            // -------------------------
            var lemmaIndexTemp = new Dictionary<string, List<string>>(StringComparer.Ordinal);

            // The morphology table must have "lemma" and "cat" columns; the form is always read
            // from column 0.
            int lemmaPos = morpho.Columns["lemma"].Ordinal;
            int catPos = morpho.Columns["cat"].Ordinal;

            foreach (DataRow dr in morpho.Rows)
            {
                string word = dr[0].ToString();
                string lemma = dr[lemmaPos].ToString();
                string cat = dr[catPos].ToString();

                if (!lemmaIndexTemp.TryGetValue(word, out var list))
                {
                    list = new List<string>();
                    lemmaIndexTemp.Add(word, list);
                }

                // Pairs are appended flat, duplicates included: rows (w, a, n) and (w, b, v) give
                // w -> ["a","n","b","v"].
                list.Add(lemma);
                list.Add(cat);
            }

            var lemmaIndex = new Dictionary<string, string[]>(lemmaIndexTemp.Count, StringComparer.Ordinal);
            foreach (var kvp in lemmaIndexTemp)
            {
                lemmaIndex.Add(kvp.Key, kvp.Value.ToArray());
            }

            // -------------------------
            // 2) Morfo cat index: (word + '\0' + cat) -> lemma(s)
            // -------------------------
            var catLemmaIndex = new Dictionary<string, string[]>(StringComparer.Ordinal);

            foreach (DataRow dr in morpho.Rows)
            {
                string word = dr[0].ToString();
                string lemma = dr[lemmaPos].ToString();
                string cat = dr[catPos].ToString();

                // The '\0' separator keeps word and category boundaries apart, so "ab"+"c" and
                // "a"+"bc" produce different keys.
                string key = word + "\0" + cat;

                // Sin Array.Resize en cada iteración: copiamos a tamaño exacto.
                if (catLemmaIndex.TryGetValue(key, out var arr))
                {
                    // Each repeated key copies its pairs into an array two slots longer, keeping
                    // the same flat layout as the form index.
                    var newArr = new string[arr.Length + 2];
                    System.Array.Copy(arr, newArr, arr.Length);
                    newArr[arr.Length] = lemma;
                    newArr[arr.Length + 1] = cat;
                    catLemmaIndex[key] = newArr;
                }
                else
                {
                    catLemmaIndex.Add(key, new[] { lemma, cat });
                }
            }

            // -------------------------
            // 3) Frequency indices: lemma -> max(freq) ; (lemma,cat) -> max(freq)
            // -------------------------
            // No añadimos entradas si el valor es DBNull.
            var freqLemmaIndex = new Dictionary<string, int>(StringComparer.Ordinal);
            var freqCatIndex = new Dictionary<string, int>(StringComparer.Ordinal);

            int fLemma = frequency.Columns["lemma"].Ordinal;
            int fCat = frequency.Columns["cat"].Ordinal;
            int fFreq = frequency.Columns["freq"].Ordinal;

            foreach (DataRow dr in frequency.Rows)
            {
                var valObj = dr[fFreq];
                // Rows with a DBNull frequency are skipped, so a lemma whose only rows are empty
                // stays absent and reads as 0 in LemmatizeWord.
                if (valObj == null || valObj == DBNull.Value)
                    continue;

                string freqLemma = dr[fLemma].ToString();
                string cat = dr[fCat].ToString();
                // Convert.ToInt32 throws on text that is not an integer or on a value outside the
                // Int32 range.
                int val = System.Convert.ToInt32(valObj);

                // Keeps the highest frequency seen per lemma and per lemma+category pair across
                // all rows.
                if (!freqLemmaIndex.TryGetValue(freqLemma, out int currLemmaMax) || val > currLemmaMax)
                    freqLemmaIndex[freqLemma] = val;

                var key = freqLemma + "\0" + cat;
                if (!freqCatIndex.TryGetValue(key, out int currCatMax) || val > currCatMax)
                    freqCatIndex[key] = val;
            }

            // -------------------------
            // 4) ExtendedProperties pipeline-style
            // -------------------------
            // Nombres consistentes con LemmatizeWord
            morpho.ExtendedProperties["LemmatizeWord.MorphoIndex"] = lemmaIndex;
            // These property names must match the ones LemmatizeWord reads.
            morpho.ExtendedProperties["LemmatizeWord.MorphoCatIndex"] = catLemmaIndex;

            frequency.ExtendedProperties["LemmatizeWord.FrequencyIndex"] = freqLemmaIndex;
            frequency.ExtendedProperties["LemmatizeWord.FrequencyCatIndex"] = freqCatIndex;
        }

        /// <summary>
        /// "single" checks the whole input as one document; "multiple" checks each line, splitting
        /// on any of "\r\n", "\n" or "\r" and dropping empty lines. Any other inputType returns an
        /// empty list.
        /// </summary>
        public static void SelectByLanguage(string input, string language, string inputType, string resourcesPath, out List<string> selectedDocs)
        {
            selectedDocs = new List<string>();
            if (inputType == "single")
            {
                CheckLanguage(input, language, resourcesPath, out var value);
                if (value) { selectedDocs.Add(input); }
            }
            else if (inputType == "multiple")
            {
                foreach (string datum in input.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    CheckLanguage(datum, language, resourcesPath, out var value);
                    if (value) { selectedDocs.Add(datum); }
                }
            }
        }

        /// <summary>
        /// Joins the selected documents one per line, each line ending with a newline.
        /// </summary>
        public static void SelectByLanguage(string input, string language, string inputType, string resourcesPath, out string result)
        {
            SelectByLanguage(input, language, inputType, resourcesPath, out List<string> lines);
            var text = new StringBuilder();
            foreach (string line in lines)
            {
                text.AppendLine(line);
            }
            result = text.ToString();
        }

        /// <summary>
        /// Keeps the array entries that CheckLanguage accepts, in input order.
        /// </summary>
        public static void SelectByLanguage(string[] input, string language, string resourcesPath, out List<string> selectedDocs)
        {
            selectedDocs = new List<string>();
            foreach (string datum in input)
            {
                CheckLanguage(datum, language, resourcesPath, out var value);
                if (value) { selectedDocs.Add(datum); }
            }
        }

        /// <summary>
        /// Any language code other than "spa" is segmented with the English rules.
        /// </summary>
        public static void SentenceSplitter(string input, string language, out string[] sentences)
        {
            Language lang = Language.English;
            if (language == "spa") { lang = Language.Spanish; }
            sentences = Segmenter.Segment(input, lang).ToArray();
        }

        /// <summary>
        /// Cleans and sentence-splits input keyed by document number: "single" gives key 1,
        /// "multiple" gives keys 1..n over non-empty lines. Only "\r\n" and "\n" split lines here,
        /// so a lone "\r" does not start a new document, unlike SelectByLanguage. Any other
        /// inputType gives an empty dictionary.
        /// </summary>
        public static void SentenceSplitter(string input, string inputType, string language, out Dictionary<int, string[]> sentences)
        {
            sentences = new Dictionary<int, string[]>();
            if (inputType == "single")
            {
                TextModification.CleanDocument(input, out var document);
                SentenceSplitter(document, language, out var sentence);
                sentences.Add(1, sentence);
            }
            else if (inputType == "multiple")
            {
                string[] multiple = input.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (int t = 0; t < multiple.Length; t++)
                {
                    TextModification.CleanDocument(multiple[t], out var data);
                    SentenceSplitter(data, language, out var sentence);
                    sentences.Add(t + 1, sentence);
                }
            }
        }

        /// <summary>
        /// Flattens all sentences to one per line, so document boundaries are not kept in the
        /// result.
        /// </summary>
        public static void SentenceSplitter(string input, string inputType, string language, out string result)
        {
            SentenceSplitter(input, inputType, language, out Dictionary<int, string[]> sentences);
            var text = new StringBuilder();
            foreach (int key in sentences.Keys)
            {
                string[] sentence = sentences[key];
                foreach (string datum in sentence)
                {
                    text.AppendLine(datum);
                }   
            }
            result = text.ToString();
        }

        /// <summary>
        /// Creates a new stemmer on each call; any language other than "eng" or "spa" yields "".
        /// </summary>
        public static void StemWord(string word, string language, out string stem)
        {
            Accord.MachineLearning.Text.Stemmers.EnglishStemmer engStemmer = null;
            Accord.MachineLearning.Text.Stemmers.SpanishStemmer spaStemmer = null;

            stem = "";
            if (language == "eng")
            {
                engStemmer = new Accord.MachineLearning.Text.Stemmers.EnglishStemmer();
                stem = engStemmer.Stem(word);
            }
            else if (language == "spa")
            {
                spaStemmer = new Accord.MachineLearning.Text.Stemmers.SpanishStemmer();
                stem = spaStemmer.Stem(word);
            }
        }

        /// <summary>
        /// Maps "eng" or "spa" to its model file under others\UDPipe\ and loads it; resourcesPath
        /// must end with a separator, and any other language throws ArgumentException.
        /// </summary>
        public static void LoadUPosModel(string language, string resourcesPath, out UdPipeTagger tagger)
        {
            string program = "";
            if (language == "eng")
            {
                program = @"eng\english-ewt-ud-2.5-191206.udpipe";
            }
            else if (language == "spa")
            {
                program = @"spa\spanish-ancora-ud-2.5-191206.udpipe";
            }
            else
            {
                throw new ArgumentException("Please, select the right language (i.e. eng, spa).");
            }

            string modelPath = resourcesPath + @"others\UDPipe\" + program;
            tagger = new UdPipeTagger(modelPath);
        }

        /// <summary>
        /// Tags one text and returns a tab-separated table with a header row: position, form,
        /// lemma, then UPOS, features and XPOS lowercased.
        /// </summary>
        public static void TagUPOS(string text, UdPipeTagger tagger, out string tokens)
        {
            if (text == null || text.Trim() == "")
            {
                throw new ArgumentException("The input text is required.");
            }

            // Line breaks become spaces before the length check, so each "\r\n" counts as one
            // character toward the 1,500 limit.
            text = text.Replace("\r\n"," ").Replace("\r", " ").Replace("\n", " ");
            if (text.Length > 1500)
            {
                throw new ArgumentException("The maximum length of the text should be 1,500 characters.");
            }
            
            List<UdToken> udTokens = ConlluParser.Parse(tagger.ProcessToConllu(text));
            var sb = new StringBuilder();
            sb.AppendLine("Position\tToken\tLemma\tUPos\tUFeatures\tXPos");
            foreach (var tk in udTokens)
            {
                sb.AppendLine($"{tk.ID}\t{tk.Form}\t{tk.Lemma}\t{tk.Upos.ToLower()}\t{tk.Feats.ToLower()}\t{tk.Xpos.ToLower()}");
            }
            tokens = sb.ToString();
        }

        /// <summary>
        /// Tags each document and rebuilds it from (form, lemma, tag) triples through
        /// reconstructText. With detailed, features are appended after "|": "noun" with
        /// "number=sing" becomes "noun|number=sing".
        /// </summary>
        public static void TagUPOS(string[] input, bool detailed, UdPipeTagger tagger, out List<string> docs)
        {
            docs = new List<string>();
            for (int i = 0; i < input.Length; i++)
            {
                TagUPOS(input[i], tagger, out var result);
                DataMisc.ConvertCSVToTable(result, out var udTokens);
                var tagged = new List<Tuple<string, string, string>>();
                foreach (DataRow row in udTokens.Rows)
                {
                    string tagUni = row["UPos"].ToString();
                    if (detailed)
                    {
                        string feats = "|" + row["UFeatures"];
                        // "_" is the CoNLL-U marker for an empty field, so no feature suffix is
                        // added.
                        if (feats == "|_") { feats = ""; }
                        tagUni += feats;
                    }

                    tagged.Add(new Tuple<string, string, string>(row["Token"].ToString(), row["Lemma"].ToString(), tagUni));
                }
                docs.Add(reconstructText(tagged));
            }
        }

        /// <summary>
        /// Counts every lowercased tagged item across all tagged documents, sorts by count
        /// descending and emits word/lemma/POS/frequency rows. Items are kept only when they split
        /// into exactly three non-empty "/" parts, and, with stopwords on, when the form is not in
        /// "&lt;language&gt;_functional.txt" and isValidWord accepts it.
        /// </summary>
        public static void TagUPOS(string[] input, string language, bool stopwords, bool detailed, UdPipeTagger tagger, string resourcesPath, out DataTable words)
        {
            TagUPOS(input, detailed, tagger, out var pos);
            var wordsList = new Dictionary<string, int>();
            foreach (string post in pos)
            {
                // Whole items are lowercased, so case variants of the same form/lemma/tag merge
                // into one count.
                var spatialized = post.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToLower());
                foreach (var word in spatialized)
                {
                    if (wordsList.ContainsKey(word))
                    {
                        wordsList[word] = wordsList[word] + 1;
                    }
                    else
                    {
                        wordsList.Add(word, 1);
                    }
                }
            }

            wordsList = wordsList.OrderByDescending(key => key.Value).ToDictionary(pair => pair.Key, pair => pair.Value);
            var stopwordsList = new List<string>();
            if (stopwords) { Files.ReadLines(resourcesPath + @"others\words\" + language + "_functional.txt", out stopwordsList); }
            
            Datatable.Create(new string[] { "word", "lemma", "POS", "frequency" }, out words);
            foreach (var key in wordsList.Keys)
            {
                var rw = words.NewRow();
                // Empty parts are dropped and exactly three parts are required, so items whose
                // form or lemma contains a '/' or is empty are left out.
                var split = key.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                if (split.Length == 3)
                {
                    // Equivalent to !stopwords || !stopwordsList.Contains(form); the list stays
                    // empty when stopwords is off.
                    if (!stopwords || stopwords && !stopwordsList.Contains(split[0]))
                    {
                        if (isValidWord(split[0], split[2], stopwords))
                        {
                            rw["word"] = split[0];
                            rw["lemma"] = split[1];
                            rw["POS"] = split[2];
                            rw["frequency"] = wordsList[key].ToString();
                            words.Rows.Add(rw);
                        }
                    }
                }
            }
        }
    }
}
