using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using RENRENIA.data;

namespace RENRENIA.corpus.preprocessing
{
    /// <summary>
    /// A span of text matched in a document (its start, its length and the value kept for it).
    /// </summary>
    public class MatchSpan
    {
        public int Start;
        public int Length;
        public string Value;
    }

    public partial class NLP
    {
        /// <summary>
        /// Number of characters taken at each side of a marker when quoting it.
        /// </summary>
        private const int quotationWindow = 100;

        /// <summary>
        /// Cuts the left context of a quotation so that it starts at a sentence or a word boundary.
        /// </summary>
        /// <param name="context">The text before the quoted marker.</param>
        /// <param name="language">The language of the text (expressed as ISO 639-3 code).</param>
        /// <returns>The trimmed left context.</returns>
        public static string processLeftContext(string context, string language)
        {
            if (string.IsNullOrEmpty(context)) { return ""; }
            context = Regex.Replace(context, @"[\t\r\n]+", " ");

            // Start after the last sentence end
            MatchCollection ends = Regex.Matches(context, @"[.!?;](?=\s)");
            if (ends.Count > 0)
            {
                return context.Substring(ends[ends.Count - 1].Index + 1).TrimStart();
            }

            // Drop the word cut by the window
            if (context.Length >= quotationWindow)
            {
                int space = context.IndexOf(' ');
                return space < 0 ? "" : context.Substring(space + 1);
            }
            return context.TrimStart();
        }

        /// <summary>
        /// Cuts the right context of a quotation so that it ends at a sentence or a word boundary.
        /// </summary>
        /// <param name="context">The text after the quoted marker.</param>
        /// <param name="language">The language of the text (expressed as ISO 639-3 code).</param>
        /// <returns>The trimmed right context.</returns>
        public static string processRightContext(string context, string language)
        {
            if (string.IsNullOrEmpty(context)) { return ""; }
            context = Regex.Replace(context, @"[\t\r\n]+", " ");

            // End at the first sentence end
            Match end = Regex.Match(context, @"[.!?;](?=\s|$)");
            if (end.Success)
            {
                return context.Substring(0, end.Index + 1).TrimEnd();
            }

            // Drop the word cut by the window
            if (context.Length >= quotationWindow)
            {
                int space = context.LastIndexOf(' ');
                return space < 0 ? "" : context.Substring(0, space);
            }
            return context.TrimEnd();
        }

        /// <summary>
        /// Orders n-grams by weight, the heaviest first.
        /// </summary>
        private static Dictionary<string, T> sortNgramWeights<T>(Dictionary<string, T> ngrams) where T : IComparable<T>
        {
            return ngrams.OrderByDescending(pair => pair.Value).ThenBy(pair => pair.Key, StringComparer.Ordinal).ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        /// <summary>
        /// Number of words of an n-gram type (0 for the types that take unigrams, bigrams and trigrams).
        /// </summary>
        private static int ngramLength(string ngramType)
        {
            switch (ngramType)
            {
                case "unigram":
                case "uniterm":
                    return 1;
                case "bigram":
                case "biterm":
                    return 2;
                case "trigram":
                case "triterm":
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Whether an n-gram is of the requested type ('unigram', 'bigram', 'trigram' or 'all'; also 'uniterm', 'biterm', 'triterm' or 'term').
        /// </summary>
        private static bool shouldKeepTerm(string ngram, string ngramType)
        {
            int words = countWords(ngram);
            int length = ngramLength(ngramType);
            return length == 0 ? words >= 1 && words <= 3 : words == length;
        }

        /// <summary>
        /// Turns an input into documents: 'single' is one document, 'multiple' is one document per line.
        /// </summary>
        private static string[] prepareInput(string input, string inputType)
        {
            string[] text = null;
            if (inputType == "single" || inputType == "text") { text = new string[] { input }; }
            else if (inputType == "multiple" || inputType == "table") { text = input.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries); }
            return text;
        }

        /// <summary>
        /// Counts the n-grams of each document (keys are the 0-based document indices).
        /// </summary>
        private static Dictionary<int, Dictionary<string, double>> getNgrams(string[] input, string language, string ngramType, string stoplistFile, string startlistFile, string resourcesPath)
        {
            List<string> stoplist = null;
            List<string> startlist = null;
            if (stoplistFile != null) { Files.ReadLines(stoplistFile, out stoplist); }
            if (startlistFile != null) { Files.ReadLines(startlistFile, out startlist); }

            var output = new Dictionary<int, Dictionary<string, double>>();
            for (int d = 0; d < input.Length; d++)
            {
                Tokenize(input[d] ?? "", out string[] tokens);
                if (ngramType == "all")
                {
                    output.Add(d, extractNGrams(tokens, language, stoplist, startlist));
                }
                else
                {
                    output.Add(d, extractNGrams(tokens, language, ngramType, stoplist, startlist));
                }
            }
            return output;
        }

        /// <summary>
        /// YAKE keyword weights: for every n-gram the YAKE score of its words (casing, position, frequency, relatedness to context
        /// and spread over documents), combined as S(kw) = prod(S(w)) / (tf(kw) * (1 + sum(S(w)))); lower scores are better, so the
        /// weights are 1 - the min-max normalised score (in [0,1]), kept when equal to or greater than the threshold.
        /// </summary>
        private static Dictionary<string, double> getNgramYAKE(Dictionary<int, Dictionary<string, double>> corpusNgrams, double threshold)
        {
            // Word statistics from the n-grams: frequency, number of documents, distinct left and right neighbours, first position
            var tf = new Dictionary<string, double>();
            var df = new Dictionary<string, int>();
            var left = new Dictionary<string, HashSet<string>>();
            var right = new Dictionary<string, HashSet<string>>();
            var position = new Dictionary<string, double>();
            var ngramFreq = new Dictionary<string, double>();

            foreach (var doc in corpusNgrams.Values)
            {
                var seen = new HashSet<string>();
                int index = 0;
                foreach (var kvp in doc)
                {
                    ngramFreq.TryGetValue(kvp.Key, out double f);
                    ngramFreq[kvp.Key] = f + kvp.Value;

                    string[] words = kvp.Key.Split(new[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int w = 0; w < words.Length; w++)
                    {
                        string word = words[w];
                        tf.TryGetValue(word, out double count);
                        tf[word] = count + kvp.Value;
                        if (seen.Add(word))
                        {
                            df.TryGetValue(word, out int docs);
                            df[word] = docs + 1;
                        }
                        if (!position.ContainsKey(word)) { position[word] = index + 1; }
                        if (!left.ContainsKey(word)) { left[word] = new HashSet<string>(); right[word] = new HashSet<string>(); }
                        if (w > 0) { left[word].Add(words[w - 1]); }
                        if (w < words.Length - 1) { right[word].Add(words[w + 1]); }
                    }
                    index++;
                }
            }

            var scores = new Dictionary<string, double>();
            if (tf.Count == 0) { return scores; }

            double meanTf = tf.Values.Average();
            double sdTf = Math.Sqrt(tf.Values.Sum(v => (v - meanTf) * (v - meanTf)) / tf.Count);
            double maxTf = tf.Values.Max();
            int nDocs = Math.Max(1, corpusNgrams.Count);

            var wordScore = new Dictionary<string, double>();
            foreach (string word in tf.Keys)
            {
                double tPosition = Math.Log(3 + Math.Log(3 + position[word]));
                double tFrequency = tf[word] / (meanTf + sdTf);
                double wl = left[word].Count / tf[word];
                double wr = right[word].Count / tf[word];
                double tRelatedness = 1 + (wl + wr) * (tf[word] / maxTf);
                double tDifferent = (double)df[word] / nDocs;
                wordScore[word] = (tRelatedness * tPosition) / (1 + (tFrequency + tDifferent) / tRelatedness);
            }

            foreach (var kvp in ngramFreq)
            {
                string[] words = kvp.Key.Split(new[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries);
                double product = 1, sum = 0;
                foreach (string word in words)
                {
                    product *= wordScore[word];
                    sum += wordScore[word];
                }
                scores[kvp.Key] = product / (kvp.Value * (1 + sum));
            }

            double min = scores.Values.Min();
            double max = scores.Values.Max();
            var normalized = new Dictionary<string, double>();
            foreach (var kvp in scores)
            {
                double val = max > min ? 1.0 - (kvp.Value - min) / (max - min) : 1.0;
                if (val >= threshold)
                    normalized[kvp.Key] = Math.Round(val, 5);
            }
            return sortNgramWeights(normalized);
        }

        /// <summary>
        /// Type-token ratio ("TTR": types / tokens), Guiraud's index ("GI": types / sqrt(tokens)) or Maas' index
        /// ("MI": (log tokens - log types) / log² tokens), per document and over all the documents.
        /// </summary>
        private static void getTypeTokenRatio(string[] input, string language, bool lemmatize, string measure, string resourcesPath, out double[] scores, out double score)
        {
            ExtractTextElements(input, language, lemmatize, resourcesPath, out List<string[]> textElements);

            Func<string[], double> compute = words =>
            {
                double tokens = words.Length;
                double types = words.Distinct().Count();
                if (tokens == 0) { return 0; }
                switch (measure)
                {
                    case "GI":
                        return types / Math.Sqrt(tokens);
                    case "MI":
                        return tokens > 1 ? (Math.Log(tokens) - Math.Log(types)) / (Math.Log(tokens) * Math.Log(tokens)) : 0;
                    default:
                        return types / tokens;
                }
            };

            scores = textElements.Select(words => Math.Round(compute(words), 5)).ToArray();
            score = Math.Round(compute(textElements.SelectMany(words => words).ToArray()), 5);
        }

        /// <summary>
        /// Whether a (lemmatised) word is a word of content: made of letters and not in the list of stop words (none when null).
        /// </summary>
        private static bool isValidWord(string word, List<string> stopwords)
        {
            if (!Regex.IsMatch(word, @"^\p{L}[\p{L}'\-]*$")) { return false; }
            return stopwords == null || !stopwords.Contains(word);
        }

        /// <summary>
        /// Whether a tagged word is valid: alphabetic and, when stop words are left out, of a content part of speech.
        /// </summary>
        private static bool isValidWord(string word, string pos, bool stopwords)
        {
            bool isValid = Regex.IsMatch(word, @"\p{L}");
            if (isValid && stopwords)
            {
                string tag = pos.Split('|')[0].ToLower();
                isValid = new[] { "adj", "adv", "noun", "propn", "verb" }.Contains(tag);
            }
            return isValid;
        }

        /// <summary>
        /// Whether a lower-cased token can be part of an n-gram: a word of letters (with inner apostrophes) or the hyphen "-" that joins words.
        /// </summary>
        private static bool isTokenValid(string token)
        {
            return token == "-" || Regex.IsMatch(token, @"^\p{L}[\p{L}'’]*$");
        }

        /// <summary>
        /// Puts tokens back into text (the inverse of Tokenize).
        /// </summary>
        private static string ReconstructText(string[] tokens)
        {
            string text = string.Join(" ", tokens);
            text = Regex.Replace(text, @" _(['""]) ", "$1 ");
            text = Regex.Replace(text, @" (['""])_ ", " $1");
            text = Regex.Replace(text, @"(?<=\w) ' (?=\w)", "'");
            text = Regex.Replace(text, @"(?<=\w) - (?=\w)", "-");
            text = text.Replace(" -- ", " - ");
            text = Regex.Replace(text, @"\s+([,.!?;:%\)\]\}’”»])", "$1");
            text = Regex.Replace(text, @"([¿¡\(\[\{‘“«])\s+", "$1");
            return text.Trim();
        }

        /// <summary>
        /// Writes tagged tokens as "token/lemma/tag token/lemma/tag ...".
        /// </summary>
        private static string reconstructText(List<Tuple<string, string, string>> tokens)
        {
            return string.Join(" ", tokens.Select(t => t.Item1 + "/" + t.Item2 + "/" + t.Item3));
        }

        /// <summary>
        /// Lemmatises a Spanish word with attached (enclitic) pronouns, e.g. "dámelo" -> "dar": the pronouns are taken off one by one and the
        /// accent they caused is removed until the form is found in the morphological lexicon. The word itself when nothing is found.
        /// </summary>
        private static string removeClitic(string word, DataTable morpho, DataTable frequency)
        {
            var morphoIndex = (Dictionary<string, string[]>)morpho.ExtendedProperties["LemmatizeWord.MorphoIndex"];
            string[] clitics = { "selos", "selas", "sela", "selo", "nos", "os", "los", "las", "les", "me", "te", "se", "lo", "la", "le" };

            string stem = word.ToLower();
            for (int round = 0; round < 2; round++)
            {
                string clitic = clitics.FirstOrDefault(c => stem.Length > c.Length + 1 && stem.EndsWith(c, StringComparison.Ordinal));
                if (clitic == null) { break; }
                stem = stem.Substring(0, stem.Length - clitic.Length);

                foreach (string form in new[] { stem, removeAccents(stem) })
                {
                    if (morphoIndex.ContainsKey(form))
                    {
                        LemmatizeWord(form, "spa", "", morpho, frequency, out string lemma);
                        return lemma;
                    }
                }
            }
            return word;
        }

        private static string removeAccents(string word)
        {
            return word.Replace('á', 'a').Replace('é', 'e').Replace('í', 'i').Replace('ó', 'o').Replace('ú', 'u');
        }

        /// <summary>
        /// The WordNet verb groups (lexicographer files) and the type of process (after Halliday) they express.
        /// </summary>
        private static Dictionary<string, string> retrieveWordNetGroups()
        {
            return new Dictionary<string, string>
            {
                { "verb.body", "behavioural" },
                { "verb.change", "material" },
                { "verb.cognition", "mental" },
                { "verb.communication", "verbal" },
                { "verb.competition", "material" },
                { "verb.consumption", "material" },
                { "verb.contact", "material" },
                { "verb.creation", "material" },
                { "verb.emotion", "mental" },
                { "verb.motion", "material" },
                { "verb.perception", "mental" },
                { "verb.possession", "relational" },
                { "verb.social", "behavioural" },
                { "verb.stative", "relational" },
                { "verb.weather", "existential" }
            };
        }

        /// <summary>
        /// The SentiSense emotions and the prefix (their polarity) put before them.
        /// </summary>
        private static Dictionary<string, string> retrieveEmotions()
        {
            return new Dictionary<string, string>
            {
                { "joy", "positive: " },
                { "love", "positive: " },
                { "like", "positive: " },
                { "hope", "positive: " },
                { "calmness", "positive: " },
                { "anger", "negative: " },
                { "disgust", "negative: " },
                { "fear", "negative: " },
                { "hate", "negative: " },
                { "sadness", "negative: " },
                { "despair", "negative: " },
                { "surprise", "ambiguous: " },
                { "anticipation", "ambiguous: " },
                { "ambiguous", "ambiguous: " }
            };
        }

        /// <summary>
        /// Reads the markers of modality or negation (fields 'marker' and 'type'; an optional field 'pattern' holds the regex): the type of
        /// each marker, and the regex finding it in POS-tagged text ("token/lemma/tag ..."), where each of its words matches the lemma and
        /// captures the token.
        /// </summary>
        private static void retrieveModNegMarkers(DataTable markers, out Dictionary<string, string> lexicon, out Dictionary<string, string> patterns)
        {
            lexicon = new Dictionary<string, string>();
            patterns = new Dictionary<string, string>();
            bool hasPattern = markers.Columns.Contains("pattern");
            foreach (DataRow row in markers.Rows)
            {
                string marker = row["marker"].ToString().Trim().ToLower();
                if (marker == "" || lexicon.ContainsKey(marker)) { continue; }

                string pattern = hasPattern ? row["pattern"].ToString().Trim() : "";
                if (pattern == "")
                {
                    var parts = marker.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(word => @"([^/\s]+)/" + Regex.Escape(word) + @"/[^/\s]+");
                    pattern = @"(?<!\S)" + string.Join(@"\s", parts) + @"(?!\S)";
                }
                lexicon.Add(marker, row["type"].ToString().Trim());
                patterns.Add(marker, pattern);
            }
        }

        /// <summary>
        /// The regex of nominalisations (nouns derived from verbs and adjectives by their suffixes) and the list of known nominalisations
        /// (others\words\{language}_nominalisations.txt).
        /// </summary>
        private static void retrieveNominalisations(string language, string resourcesPath, out string regex, out string[] words)
        {
            if (language == "spa")
            {
                regex = @"\b\p{L}+(?:ción|sión|miento|mientos|ciones|siones|dad|dades|encia|encias|ancia|ancias|anza|anzas|ura|uras)\b";
            }
            else
            {
                regex = @"\b\p{L}+(?:tion|tions|sion|sions|ment|ments|ness|ity|ities|ance|ances|ence|ences|al|als|ure|ures)\b";
            }
            Files.ReadLines(resourcesPath + @"others\words\" + language + "_nominalisations.txt", out List<string> list);
            words = list.ToArray();
        }

        /// <summary>
        /// The regexes of numerals: numbers in digits, spelled numbers, ordinals and Roman numerals (of two or more capital letters).
        /// </summary>
        private static void retrieveNumbers(string language, out string numeric, out string spelled, out string ordinal, out string roman)
        {
            numeric = @"\b\d+(?:[.,]\d+)*\b";
            roman = @"\b(?-i:(?=[MDCLXVI]{2,}\b)M{0,3}(?:CM|CD|D?C{0,3})(?:XC|XL|L?X{0,3})(?:IX|IV|V?I{0,3}))\b";
            string units;
            if (language == "spa")
            {
                units = "uno|dos|tres|cuatro|cinco|seis|siete|ocho|nueve|diez|once|doce|trece|catorce|quince|dieciséis|diecisiete|dieciocho|diecinueve|" +
                        "veinte|veintiuno|veintidós|veintitrés|treinta|cuarenta|cincuenta|sesenta|setenta|ochenta|noventa|cien|ciento|doscientos|" +
                        "trescientos|quinientos|mil|millón|millones";
                spelled = @"\b(?:" + units + @")(?:\s(?:y\s)?(?:" + units + @"))*\b";
                ordinal = @"\b(?:primer|primero|primera|segundo|segunda|tercer|tercero|tercera|cuarto|cuarta|quinto|quinta|sexto|sexta|séptimo|séptima|" +
                          @"octavo|octava|noveno|novena|décimo|décima)s?\b|\b\d+(?:º|ª|\.º|\.ª)";
            }
            else
            {
                units = "one|two|three|four|five|six|seven|eight|nine|ten|eleven|twelve|thirteen|fourteen|fifteen|sixteen|seventeen|eighteen|" +
                        "nineteen|twenty|thirty|forty|fifty|sixty|seventy|eighty|ninety|hundred|thousand|million|billion";
                spelled = @"\b(?:" + units + @")(?:[\s-](?:and\s)?(?:" + units + @"))*\b";
                ordinal = @"\b(?:first|second|third|fourth|fifth|sixth|seventh|eighth|ninth|tenth|eleventh|twelfth|twentieth|hundredth|thousandth)\b|\b\d+(?:st|nd|rd|th)\b";
            }
        }

        /// <summary>
        /// The personal, possessive and reflexive pronouns by type ("pronoun-{person}_person"...).
        /// </summary>
        private static Dictionary<string, string[]> retrievePronouns(string language)
        {
            if (language == "spa")
            {
                return new Dictionary<string, string[]>
                {
                    { "pronoun-first_person_singular", new[] { "yo", "me", "mí", "conmigo", "mío", "mía", "míos", "mías" } },
                    { "pronoun-first_person_plural", new[] { "nosotros", "nosotras", "nos", "nuestro", "nuestra", "nuestros", "nuestras" } },
                    { "pronoun-second_person_singular", new[] { "tú", "te", "ti", "contigo", "usted", "tuyo", "tuya", "tuyos", "tuyas" } },
                    { "pronoun-second_person_plural", new[] { "vosotros", "vosotras", "os", "ustedes", "vuestro", "vuestra", "vuestros", "vuestras" } },
                    { "pronoun-third_person_singular", new[] { "él", "ella", "ello", "lo", "la", "le", "suyo", "suya" } },
                    { "pronoun-third_person_plural", new[] { "ellos", "ellas", "los", "las", "les", "suyos", "suyas" } },
                    { "pronoun-reflexive", new[] { "se", "sí", "consigo" } }
                };
            }
            return new Dictionary<string, string[]>
            {
                { "pronoun-first_person_singular", new[] { "i", "me", "my", "mine", "myself" } },
                { "pronoun-first_person_plural", new[] { "we", "us", "our", "ours", "ourselves" } },
                { "pronoun-second_person", new[] { "you", "your", "yours", "yourself", "yourselves" } },
                { "pronoun-third_person_singular", new[] { "he", "him", "his", "himself", "she", "her", "hers", "herself", "it", "its", "itself" } },
                { "pronoun-third_person_plural", new[] { "they", "them", "their", "theirs", "themselves" } }
            };
        }

        /// <summary>
        /// The tenses and the regexes finding them in POS-tagged text ("token/lemma/tag ...", English Penn Treebank tags, Spanish
        /// EAGLES tags); the groups capture the tokens of the verb phrase. Names ending in "_neg" have the negation "n't" captured
        /// after the auxiliary.
        /// </summary>
        private static Dictionary<string, string> retrieveTense(string language)
        {
            const string w = @"[^/\s]+";
            var tenses = new Dictionary<string, string>();
            if (language == "spa")
            {
                tenses.Add("tense-present_perfect", @"\b(" + w + @")/haber/va\w*ip\w*\s(" + w + @")/" + w + @"/v\w*p\w*\b");
                tenses.Add("tense-past_perfect", @"\b(" + w + @")/haber/va\w*ii\w*\s(" + w + @")/" + w + @"/v\w*p\w*\b");
                tenses.Add("tense-present_simple", @"\b(" + w + @")/" + w + @"/v[ms]ip\w*\b");
                tenses.Add("tense-past_simple", @"\b(" + w + @")/" + w + @"/v[ms]is\w*\b");
                tenses.Add("tense-past_imperfect", @"\b(" + w + @")/" + w + @"/v[ms]ii\w*\b");
                tenses.Add("tense-future_simple", @"\b(" + w + @")/" + w + @"/v[ms]if\w*\b");
                tenses.Add("tense-conditional", @"\b(" + w + @")/" + w + @"/v[ms]ic\w*\b");
                tenses.Add("tense-present_subj", @"\b(" + w + @")/" + w + @"/v[ms]sp\w*\b");
                tenses.Add("tense-past_subj", @"\b(" + w + @")/" + w + @"/v[ms]si\w*\b");
            }
            else
            {
                tenses.Add("tense-present_perfect", @"\b(" + w + @")/have/vb[pz]\s(?:" + w + @"/" + w + @"/rb\s)?(" + w + @")/" + w + @"/vbn\b");
                tenses.Add("tense-past_perfect", @"\b(" + w + @")/have/vbd\s(?:" + w + @"/" + w + @"/rb\s)?(" + w + @")/" + w + @"/vbn\b");
                tenses.Add("tense-present_continuous", @"\b(" + w + @")/be/vb[pz]\s(" + w + @")/" + w + @"/vbg\b");
                tenses.Add("tense-past_continuous", @"\b(" + w + @")/be/vbd\s(" + w + @")/" + w + @"/vbg\b");
                tenses.Add("tense-future_simple", @"\b(" + w + @")/will/md\s(" + w + @")/" + w + @"/vb\b");
                tenses.Add("tense-present_simple_neg", @"\b(" + w + @")/do/vb[pz]\s(n't|not)/not/rb\s(" + w + @")/" + w + @"/vb\b");
                tenses.Add("tense-past_simple_neg", @"\b(" + w + @")/do/vbd\s(n't|not)/not/rb\s(" + w + @")/" + w + @"/vb\b");
                tenses.Add("tense-present_simple", @"\b(" + w + @")/" + w + @"/vb[pz]\b");
                tenses.Add("tense-past_simple", @"\b(" + w + @")/" + w + @"/vbd\b");
            }
            return tenses;
        }

        /// <summary>
        /// Keeps the longest of overlapping spans (the earliest when of equal length), in text order.
        /// </summary>
        private static List<MatchSpan> removeOverlappingMatch(string text, List<MatchSpan> spans)
        {
            var kept = new List<MatchSpan>();
            foreach (MatchSpan span in spans.OrderByDescending(s => s.Length).ThenBy(s => s.Start))
            {
                bool overlaps = kept.Any(k => span.Start < k.Start + k.Length && k.Start < span.Start + span.Length);
                if (!overlaps) { kept.Add(span); }
            }
            return kept.OrderBy(s => s.Start).ToList();
        }

        /// <summary>
        /// Removes all the white space of a text.
        /// </summary>
        private static string removeWhitespace(string text)
        {
            return Regex.Replace(text, @"\s+", "");
        }

        /// <summary>
        /// Quotes a marker: the sentence around each of its occurrences in the documents (at most 100 characters at each side).
        /// </summary>
        private static string[] getQuotations(string marker, string[] docs, string language)
        {
            var quotations = new List<string>();
            Regex regex = new Regex(@"(?<![\p{L}\d'])" + Regex.Escape(marker).Replace(@"\ ", @"\s+") + @"(?![\p{L}\d'])", RegexOptions.IgnoreCase);
            foreach (string doc in docs)
            {
                foreach (Match match in regex.Matches(doc))
                {
                    quotations.Add(buildQuotation(doc, match));
                }
            }
            return quotations.ToArray();
        }

        /// <summary>
        /// Quotes an intensifier together with each of the words it modifies.
        /// </summary>
        private static string[] getQuotations(string marker, List<string> collocates, string[] docs, string language)
        {
            var quotations = new List<string>();
            foreach (string collocate in collocates)
            {
                quotations.AddRange(getQuotations(marker + " " + collocate, docs, language));
            }
            return quotations.ToArray();
        }

        /// <summary>
        /// Adds to the quotations of each matched value (the tokens kept for a span found in the tagged document) the quotations of the
        /// value in the document.
        /// </summary>
        private static Dictionary<string, List<string>> getQuotations(List<MatchSpan> matches, string doc, string language, Dictionary<string, List<string>> quotations)
        {
            foreach (MatchSpan match in matches)
            {
                string value = match.Value.Trim();
                if (value == "") { continue; }
                if (!quotations.ContainsKey(value)) { quotations.Add(value, new List<string>()); }
                foreach (string quotation in getQuotations(value, new[] { doc }, language))
                {
                    if (!quotations[value].Contains(quotation)) { quotations[value].Add(quotation); }
                }
            }
            return quotations;
        }

        private static string buildQuotation(string doc, Match match)
        {
            int start = Math.Max(0, match.Index - quotationWindow);
            string before = doc.Substring(start, match.Index - start);
            int end = match.Index + match.Length;
            string after = doc.Substring(end, Math.Min(quotationWindow, doc.Length - end));
            string quotation = processLeftContext(before, "") + match.Value + processRightContext(after, "");
            return Regex.Replace(quotation, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Table of markers (TSV "marker, type, frequency"), the most frequent first; "" when there is none.
        /// </summary>
        private static string prepareOutputDataset(Dictionary<string, int> frequencies, string type)
        {
            return prepareOutputDataset(frequencies, frequencies.Keys.ToDictionary(key => key, key => type));
        }

        /// <summary>
        /// Table of markers (TSV "marker, type, frequency") with the type of each marker, the most frequent first; "" when there is none.
        /// </summary>
        private static string prepareOutputDataset(Dictionary<string, int> frequencies, Dictionary<string, string> types)
        {
            if (frequencies.Count == 0) { return ""; }
            var sb = new StringBuilder();
            sb.Append("marker\ttype\tfrequency");
            foreach (var kvp in frequencies.OrderByDescending(pair => pair.Value).ThenBy(pair => pair.Key, StringComparer.Ordinal))
            {
                string markerType = types.TryGetValue(kvp.Key, out string t) ? t : "-";
                sb.Append(Environment.NewLine).Append(kvp.Key).Append('\t').Append(markerType).Append('\t').Append(kvp.Value);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Table of markers with their quotations (TSV "marker, type, frequency, quotation"; frequency is the number of quotations,
        /// joined with " | "), the most frequent first; markers without quotations are left out; "" when there is none.
        /// </summary>
        private static string prepareOutputDataset(Dictionary<string, string[]> quotations, string type)
        {
            return prepareOutputDataset(quotations, quotations.Keys.ToDictionary(key => key, key => type));
        }

        /// <summary>
        /// Table of markers with their type and quotations (TSV "marker, type, frequency, quotation"; frequency is the number of
        /// quotations, joined with " | "), the most frequent first; markers without quotations are left out; "" when there is none.
        /// </summary>
        private static string prepareOutputDataset(Dictionary<string, string[]> quotations, Dictionary<string, string> types)
        {
            var rows = quotations.Where(pair => pair.Value != null && pair.Value.Length > 0)
                .OrderByDescending(pair => pair.Value.Length).ThenBy(pair => pair.Key, StringComparer.Ordinal).ToList();
            if (rows.Count == 0) { return ""; }
            var sb = new StringBuilder();
            sb.Append("marker\ttype\tfrequency\tquotation");
            foreach (var kvp in rows)
            {
                string markerType = types.TryGetValue(kvp.Key, out string t) ? t : "-";
                string quotation = string.Join(" | ", kvp.Value.Select(q => Regex.Replace(q, @"\s+", " ").Trim()));
                sb.Append(Environment.NewLine).Append(kvp.Key).Append('\t').Append(markerType).Append('\t').Append(kvp.Value.Length).Append('\t').Append(quotation);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Finds words of a synset-based type (emotion, sentiment, process...) in the POS-tagged documents, as tokens or lemmas, and
        /// quotes them from the documents: TSV "marker, type, frequency, quotation".
        /// </summary>
        private static string getSynsetBasedMarkers(Dictionary<string, string> markerTypes, string[] docs, List<string> posTaggedDocs, string language)
        {
            var quotations = new Dictionary<string, string[]>();
            foreach (var kvp in markerTypes)
            {
                string word = Regex.Escape(kvp.Key);
                Regex regex = new Regex(@"(?<!\S)(?:(" + word + @")/[^/\s]+/[^/\s]+|([^/\s]+)/" + word + @"/[^/\s]+)(?!\S)", RegexOptions.IgnoreCase);
                var found = new List<string>();
                for (int d = 0; d < posTaggedDocs.Count && d < docs.Length; d++)
                {
                    var tokens = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    foreach (Match match in regex.Matches(posTaggedDocs[d]))
                    {
                        tokens.Add(match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value);
                    }
                    foreach (string token in tokens)
                    {
                        found.AddRange(getQuotations(token, new[] { docs[d] }, language));
                    }
                }
                quotations[kvp.Key] = found.ToArray();
            }
            return prepareOutputDataset(quotations, markerTypes);
        }

        /// <summary>
        /// The words of content (nouns, verbs and adjectives, by lemma) repeated in a paragraph of tagged tokens ("token/lemma/tag"),
        /// with their occurrences.
        /// </summary>
        private static Dictionary<string, List<string>> getRepeatedWords(List<string> taggedTokens, string language)
        {
            string[] auxiliaries = language == "spa" ? new[] { "ser", "estar", "haber", "tener", "hacer", "poder" } : new[] { "be", "have", "do", "will", "can" };
            var occurrences = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (string tagged in taggedTokens)
            {
                string[] parts = tagged.Split('/');
                if (parts.Length < 3) { continue; }
                string token = parts[0], lemma = parts[1].ToLower(), tag = parts[2].Split('|')[0].ToLower();
                bool content = tag == "noun" || tag == "propn" || tag == "verb" || tag == "adj" || tag.StartsWith("nn") || tag.StartsWith("vb")
                    || tag.StartsWith("jj") || tag.StartsWith("nc") || tag.StartsWith("np") || tag.StartsWith("vm") || tag.StartsWith("aq");
                if (!content || auxiliaries.Contains(lemma) || !Regex.IsMatch(lemma, @"^\p{L}[\p{L}\-]*$")) { continue; }
                if (!occurrences.ContainsKey(lemma)) { occurrences.Add(lemma, new List<string>()); }
                occurrences[lemma].Add(token);
            }
            return occurrences.Where(pair => pair.Value.Count > 1).ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        /// <summary>
        /// Disambiguates the words of the documents (SyntagRank, in pieces of up to 1,500 characters, in parallel) and collects, for every
        /// word (token and lemma, lower-cased), the synsets it was given.
        /// </summary>
        private static async Task<Dictionary<string, List<string>>> getWordNetSynsetsAsync(string[] input, string language, string resourcesPath)
        {
            LoadWSDdata(language, resourcesPath, out SyntagRankDataContext context, out UPosTagging.UdPipeTagger tagger);

            // Pieces of text of up to 1,500 characters, cut at white space
            var pieces = new List<string>();
            foreach (string doc in input)
            {
                string text = Regex.Replace(doc ?? "", @"\s+", " ").Trim();
                while (text.Length > 0)
                {
                    int length = Math.Min(1500, text.Length);
                    if (length < text.Length)
                    {
                        int cut = text.LastIndexOf(' ', length - 1);
                        if (cut > 0) { length = cut; }
                    }
                    pieces.Add(text.Substring(0, length));
                    text = text.Substring(length).Trim();
                }
            }

            var synsets = new ConcurrentDictionary<string, ConcurrentBag<string>>();
            var tasks = pieces.Select(piece => Task.Run(() =>
            {
                string result;
                lock (tagger)
                {
                    WordSenseDisambiguate(piece, language, context, tagger, resourcesPath, out result);
                }
                foreach (string line in result.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Skip(1))
                {
                    string[] values = line.Split('\t');
                    if (values.Length < 4) { continue; }
                    foreach (string key in new[] { values[1].ToLower(), values[2].ToLower() }.Distinct())
                    {
                        synsets.GetOrAdd(key, k => new ConcurrentBag<string>()).Add(values[3]);
                    }
                }
            }));
            await Task.WhenAll(tasks).ConfigureAwait(false);
            tagger.Dispose();

            return synsets.ToDictionary(pair => pair.Key, pair => pair.Value.ToList());
        }

        /// <summary>
        /// Lemmatises the words of the documents of an input ('single' or 'multiple'; keys are 1-based document numbers).
        /// </summary>
        public static void LemmatizeDocument(string input, string language, string inputType, DataTable morpho, DataTable frequency, out Dictionary<int, string[]> lemmatizedDocs)
        {
            string[] docs = prepareInput(input, inputType);
            lemmatizedDocs = new Dictionary<int, string[]>();
            for (int d = 0; d < docs.Length; d++)
            {
                TextModification.CleanDocument(docs[d], out var data);
                Tokenize(data, out var tokens);
                for (int t = 0; t < tokens.Length; t++)
                {
                    LemmatizeWord(tokens[t], language, "", morpho, frequency, out var lemma);
                    tokens[t] = lemma;
                }
                lemmatizedDocs.Add(d + 1, tokens);
            }
        }
    }
}
