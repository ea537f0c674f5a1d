/*
 * Static text-processing helpers for a corpus pipeline. Tokenize turns raw text into a token array
 * by putting spaces around punctuation, and extractNGrams turns such an array into per-document
 * n-gram counts. Those counts are held as dictionaries keyed by document index, and checkSettings,
 * containsNgramType and containsUniBiTriGrams validate them, using countWords to size each n-gram.
 * LoadWSDdata must run before WordSenseDisambiguate, because it builds the data context and the
 * tagger that the second call consumes. The remaining helpers run regex patterns over POS-tagged
 * documents (number, tense and modality/negation markers), look up reference-corpus frequencies,
 * and score co-occurrence through a contingency-table cache that the caller owns.
 */
using Ufal.UDPipe;
using System;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Collections.Concurrent;
using System.Text;
using System.Globalization;
using System.Threading.Tasks;

namespace RENRENIA.corpus.preprocessing
{
    public partial class NLP
    {
        /// <summary>
        /// Each regex pass rewrites the whole string, and the passes run in sequence. Line endings
        /// are first unified to LF, then quotes, hyphens, punctuation and brackets are padded with
        /// spaces, whitespace runs are collapsed, and the result is split on spaces only. A single
        /// "\n" that has no other whitespace beside it therefore stays inside a token.
        /// </summary>
        public static void Tokenize(string input, out string[] tokens)
        {
            // replace all the line feeds
            input = Regex.Replace(input,
                @"\r\n" +   //(CRLF) [Windows]
                @"|\n\r" +  //(LFCR)
                @"|\n" +    //(LF)   [Unix]
                @"|\r",     //(CR)   [Classic Mac OS]
                "\n");

            // An apostrophe between two word characters becomes its own token, so "don't" turns
            // into "don ' t". Because it is now surrounded by spaces, the next two passes no
            // longer match it.
            input = Regex.Replace(input, @"(?<=\w)(')(?=\w)", @" $1 ");
            // An opening quote after a non-word character is marked with a trailing underscore: "x
            // \"hi" becomes "x \"_ hi". A quote at the very start of the input has no preceding
            // character, so the lookbehind fails and it is left unmarked.
            input = Regex.Replace(input, @"(?<=\W)(['""])(?=\w)", @" $1_ ");
            // A closing quote after a word and before a non-word character is marked with a
            // leading underscore: "hi\" x" becomes "hi _\" x". A quote that ends the input fails
            // the lookahead, and since the double quote is not in the punctuation class below, it
            // stays attached to the word.
            input = Regex.Replace(input, @"(?<=\w)(['""])(?=\W)", @" _$1 ");

            // A hyphen touching a non-word character on either side, such as a dash spaced between
            // words, becomes the token "--". This keeps it apart from the in-word hyphen handled
            // next.
            input = Regex.Replace(input, @"((?<=\W)-|-(?=\W))", @" -- ");
            // A hyphen inside a compound becomes a standalone "-" token ("well-known" gives "well
            // - known"). extractNGrams later rejoins such tokens without a space.
            input = Regex.Replace(input, @"(?<=\w)-(?=\w)", @" - ");

            // Every listed punctuation mark is isolated, including a decimal point, so "3.5"
            // becomes "3 . 5".
            input = Regex.Replace(input, @"([,.!?;:%¿¡—‘’“”«»])", @" $1 ");

            input = Regex.Replace(input, @"([\(\)\[\]\{\}])", @" $1 ");

            // Collapses the runs of spaces created by the padding above. This pass also turns any
            // whitespace run of two or more characters into a single space.
            input = Regex.Replace(input, @"\s{2,}", @" ");
            // RemoveEmptyEntries drops the empty strings that leading or trailing spaces would
            // otherwise produce.
            tokens = input.Split(new string[] { @" " }, StringSplitOptions.RemoveEmptyEntries);

        }

        /// <summary>
        /// Builds resource file paths, loads the disambiguation data context from them, and then
        /// loads the tagger model for the same language. Both outputs are meant to be passed to
        /// WordSenseDisambiguate.
        /// </summary>
        public static void LoadWSDdata(string language, string resourcesPath, out SyntagRankDataContext context, out UPosTagging.UdPipeTagger tagger)
        {
            // Paths are built by plain concatenation with backslash separators, so resourcesPath
            // must already end with a directory separator.
            var dictSynsetsRelation = resourcesPath + "datasets\\syntagnet\\syntag_relations.csv";
            var dictHypHypSynsets = resourcesPath + "datasets\\wordnet\\synsets_relation.csv";
            string dictWordSynsets = "";
            string wordFrequency = "";
            // Only the word-to-synset and lemma-frequency files depend on the language. For any
            // code other than "eng" or "spa", both paths stay empty when passed to LoadData.
            if (language == "eng")
            {
                dictWordSynsets = resourcesPath + "datasets\\wordnet\\eng.csv";
                wordFrequency = resourcesPath + "datasets\\frequency\\eng_lemma_freq.csv";
            } else if (language == "spa")
            {
                dictWordSynsets = resourcesPath + "datasets\\wordnet\\spa.csv";
                wordFrequency = resourcesPath + "datasets\\frequency\\spa_lemma_freq.csv";
            }
            var dictLessLex = resourcesPath + "datasets\\lesslex\\lesslex_wn.txt";

            context = SyntagRankDataContext.LoadData(dictSynsetsRelation, dictHypHypSynsets, dictWordSynsets, wordFrequency, dictLessLex);
            LoadUPosModel(language, resourcesPath, out tagger);
        }

        /// <summary>
        /// Flattens line breaks to spaces, enforces a length limit, and runs SyntagRankEnhanced
        /// with fixed parameters. The disambiguated result is returned through synsets.
        /// </summary>
        public static void WordSenseDisambiguate(string input, string language, SyntagRankDataContext context, UPosTagging.UdPipeTagger tagger, string resourcesPath, out string synsets)
        {
            // "\r\n" is replaced before the lone "\r" and "\n", so a Windows line break becomes
            // one space rather than two. This affects the length checked next.
            input = input.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
            // The limit applies after line-break flattening, so input of exactly 1,500 characters
            // is accepted.
            if(input.Length > 1500)
            {
                throw new System.ArgumentException("The maximum length of the text should be 1,500 characters.");
            }
            // These tuning values are fixed here and not exposed to callers. Disambiguate receives
            // them in the order alpha, cutoff, window, gamma, similarityMeasure, which differs
            // from their declaration order.
            var alpha = 0.35d;
            var window = 5;
            var gamma = 0.35f;
            var cutoff = 0.8d;
            int similarityMeasure = 1; // 1 path-based / 2 information-based
            // A new disambiguator is created on each call, while the loaded context is shared
            // across calls.
            var sr = new SyntagRankEnhanced(context);
            synsets = sr.Disambiguate(input, language, tagger, resourcesPath, alpha, cutoff, window, gamma, similarityMeasure);
        }

        /// <summary>
        /// Validates a keyword-extraction request and throws ArgumentException at the first rule
        /// broken. All name comparisons are ordinal, so they are case-sensitive. A frequency
        /// threshold is an absolute minimum of at least 1, while every other measure takes a
        /// threshold in the range 0 to 1.
        /// </summary>
        public static void checkSettings(string[] input, string language, string ngramType, string valueType, double threshold)
        {
            // check preconditions
            if (input == null || input.Length == 0)
                throw new System.ArgumentException("At least one document is required.");
            // Ordinal comparison means "ENG" or "Eng" is rejected.
            if (!new HashSet<string>(new[] { "eng", "spa" }, StringComparer.Ordinal).Contains(language))
                throw new System.ArgumentException("Wrong language [eng, spa]");
            if (!new HashSet<string>(new[] { "unigram", "bigram", "trigram", "all" }, StringComparer.Ordinal).Contains(ngramType))
                throw new System.ArgumentException("Wrong type of ngram [unigram, bigram, trigram, all]");
            if (!new HashSet<string>(new[] { "frequency", "cohesion", "entropy", "rake", "relevance", "textrank", "tfidf", "weirdness", "yake" }, StringComparer.Ordinal).Contains(valueType))
                throw new System.ArgumentException("Wrong measure [frequency, cohesion, entropy, rake, relevance, textrank, tfidf, weirdness, yake]");
            // With a single document only "frequency" is allowed; for example, one document with
            // "tfidf" throws.
            if (input.Length == 1 && valueType != "frequency")
                throw new System.ArgumentException(valueType + " can only be used with a collection of documents.");
            if (valueType == "frequency")
            {
                // check threshold
                if (threshold < 1)
                    throw new System.ArgumentException("The threshold should be equal to or greater than 1.");
            }
            else
            {
                // These measures need n-grams of all three sizes together, so ("bigram", "rake")
                // throws while ("all", "rake") passes.
                if ((valueType == "cohesion" || valueType == "rake" || valueType == "relevance" || valueType == "textrank" || valueType == "weirdness") && ngramType != "all")
                    throw new System.ArgumentException(valueType.ToUpper() + " requires unigrams, bigrams and trigrams; ngramType should be all.");
                // These measures work on a single n-gram size, so ("all", "tfidf") throws.
                if ((valueType == "entropy" || valueType == "tfidf" || valueType == "yake") && ngramType == "all")
                    throw new System.ArgumentException(valueType.ToUpper() + " requires only unigrams, only bigrams or only trigrams.");
                if (threshold < 0 || threshold > 1)
                    throw new System.ArgumentException("The threshold should be between 0 and 1.");
            }
        }

        /// <summary>
        /// Overload with no measure: it checks only the documents, the language and the n-gram
        /// type.
        /// </summary>
        private static void checkSettings(string[] input, string language, string ngramType)
        {
            // check preconditions
            if (input == null || input.Length == 0)
                throw new System.ArgumentException("At least one document is required.");
            if (!new HashSet<string>(new[] { "eng", "spa" }, StringComparer.Ordinal).Contains(language))
                throw new System.ArgumentException("Wrong language [eng, spa]");
            if (!new HashSet<string>(new[] { "unigram", "bigram", "trigram", "all" }, StringComparer.Ordinal).Contains(ngramType))
                throw new System.ArgumentException("Wrong type of ngram [unigram, bigram, trigram, all]");
        }

        /// <summary>
        /// Overload for callers without raw documents: it applies the same measure, n-gram and
        /// threshold rules as the public overload, but has no document, language or single-document
        /// checks.
        /// </summary>
        private static void checkSettings(string ngramType, string valueType, double threshold)
        {
            if (!new HashSet<string>(new[] { "unigram", "bigram", "trigram", "all" }, StringComparer.Ordinal).Contains(ngramType))
                throw new System.ArgumentException("Wrong type of ngram [unigram, bigram, trigram, all]");
            if (!new HashSet<string>(new[] { "frequency", "cohesion", "entropy","rake","relevance","textrank","tfidf","weirdness","yake" }, StringComparer.Ordinal).Contains(valueType))
                throw new System.ArgumentException("Wrong measure [frequency, cohesion, entropy, rake, relevance, textrank, tfidf, weirdness, yake]");
            if (valueType == "frequency")
            {
                // check threshold
                if (threshold < 1)
                    throw new System.ArgumentException("The threshold should be equal to or greater than 1.");
            }
            else
            {
                if ((valueType == "cohesion" || valueType == "rake" || valueType == "relevance" || valueType == "textrank" || valueType == "weirdness") && ngramType != "all")
                    throw new System.ArgumentException(valueType.ToUpper() + " requires unigrams, bigrams and trigrams; ngramType should be all.");
                if ((valueType == "entropy" || valueType == "tfidf" || valueType == "yake") && ngramType == "all")
                    throw new System.ArgumentException(valueType.ToUpper() + " requires only unigrams, only bigrams or only trigrams.");
                if (threshold < 0 || threshold > 1)
                    throw new System.ArgumentException("The threshold should be between 0 and 1.");
            }
        }
        /// <summary>
        /// Checks settings for association measures. The n-gram dictionaries must, across the whole
        /// corpus, contain at least one unigram, one bigram and one trigram; they need not all
        /// appear in the same document.
        /// </summary>
        private static void checkSettings(Dictionary<int, Dictionary<string,double>> input, string valueType)
        {
            // check preconditions
            if (!new HashSet<string>(new[] { "chi_square", "chi_square_Yates", "log_like_ratio", "point_mutual_info" }, StringComparer.Ordinal).Contains(valueType))
                throw new System.ArgumentException("Wrong measure [chi_square, chi_square_Yates, log_like_ratio, point_mutual_info]");
            if (!containsUniBiTriGrams(input))
                throw new System.ArgumentException("The input should contain unigrams, bigrams, and trigrams.");
        }

        /// <summary>
        /// Builds new outer and inner dictionaries and copies each count, so adding, removing or
        /// changing entries in the copy leaves the original unchanged.
        /// </summary>
        private static Dictionary<int, Dictionary<string, double>> cloneCorpusTokens(Dictionary<int, Dictionary<string, double>> corpusNgrams)
        {
            // clone corpusTokens
            var corpusNgramsCopy = new Dictionary<int, Dictionary<string, double>>();
            foreach (var doc in corpusNgrams.Keys)
            {
                corpusNgramsCopy.Add(doc, new Dictionary<string, double>());
                foreach (var ngram in corpusNgrams[doc].Keys)
                {
                    corpusNgramsCopy[doc].Add(ngram, corpusNgrams[doc][ngram]);
                }
            }
            return corpusNgramsCopy;
        }

        /// <summary>
        /// Builds a pattern that matches consecutive tagged items shaped like word/TAG/ followed by
        /// any non-space text. For "NOUN ADJ" the result is \w+/NOUN/\S*\s\w+/ADJ/. Tags are
        /// inserted as regex text, unescaped.
        /// </summary>
        private static string constructRegex(string cadena)
        {
            string regex = "";
            string[] vector = cadena.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < vector.Length; i++)
            {
                if (i == 0)
                    regex = @"\w+/" + vector[i] + "/";
                else
                    regex = regex + @"\S*\s\w+/" + vector[i] + "/";
            }
            return regex;
        }
        /// <summary>
        /// Returns true only when every n-gram in every document has the word count that ngramType
        /// names. For "all" or any other value, expectedLength stays 0, and since countWords
        /// returns at least 1, any corpus with at least one n-gram yields false.
        /// </summary>
        private static bool containsNgramType(Dictionary<int, Dictionary<string, double>> corpusNgrams, string ngramType)
        {
            int expectedLength = 0; // unigram
            if (ngramType == "unigram")
                expectedLength = 1;
            else if (ngramType == "bigram")
                expectedLength = 2;
            else if (ngramType == "trigram")
                expectedLength = 3;

            // This flag is shared by the parallel iterations and is only ever set to false.
            // Concurrent writes therefore all store the same value.
            bool allMatch = true;
            // Parallelize over documents (Dictionary values)
            Parallel.ForEach(corpusNgrams.Values, (doc, state) =>
            {
                foreach (var ngram in doc)
                {
                    // Hyphens count as word breaks, so "well-known tool" counts as 3 words.
                    int count = countWords(ngram.Key);
                    if (count != expectedLength)
                    {
                        allMatch = false;
                        // Stop prevents further documents from starting. Documents already running
                        // end at their own break or at the end of their loop.
                        state.Stop(); // Stop all parallel loops early
                        break;
                    }
                }
            });
            return allMatch;
        }

        /// <summary>
        /// Scans documents in parallel and returns true once 1-word, 2-word and 3-word n-grams have
        /// each been seen somewhere in the corpus. N-grams of four or more words are ignored.
        /// </summary>
        private static bool containsUniBiTriGrams(Dictionary<int, Dictionary<string, double>> corpusNgrams)
        {
            // These three flags are shared across parallel iterations and only ever go from false
            // to true, so a race can at worst delay the early stop.
            bool hasUni = false;
            bool hasBi = false;
            bool hasTri = false;

            Parallel.ForEach(corpusNgrams.Values, (doc, state) =>
            {
                foreach (var ngram in doc)
                {
                    int count = countWords(ngram.Key);
                    if (!hasUni && count == 1)
                        hasUni = true;
                    else if (!hasBi && count == 2)
                        hasBi = true;
                    else if (!hasTri && count == 3)
                        hasTri = true;

                    // Stop once all three types are found
                    if (hasUni && hasBi && hasTri)
                    {
                        state.Stop();
                        break;
                    }
                }
            });
            return hasUni && hasBi && hasTri;
        }

        /// <summary>
        /// Returns 1 plus the number of spaces and hyphens after trimming. "state-of-the-art" gives
        /// 4, "a  b" with a double space gives 3, and a blank string gives 1.
        /// </summary>
        private static int countWords(string token)
        {
            int counter = 1;
            token = token.Trim();
            for (int i = 0; i < token.Length; i++)
            {
                if(token[i] == ' ' || token[i] == '-')
                {
                    counter++;
                }
            }
            return counter;
        }

        /// <summary>
        /// Slides over every start index and builds one candidate of exactly ngramNum words from
        /// the tokens that follow. A "-" token joins its neighbours without counting as a word, so
        /// [well, -, known] as a bigram yields "well-known". An invalid token, a stopword, or a
        /// stoplist hit anywhere in the window discards that candidate. Matches are lowercased and
        /// their occurrences counted.
        /// </summary>
        private static Dictionary<string, double> extractNGrams(string[] tokens, string language, string ngramType, List<string> stoplist, List<string> startlist)
        {
            // retrieve the n-grams of the requested type
            Dictionary<string, double> result = new Dictionary<string, double>();

            // Stoplist entries are lowercased into a set so they compare equal to the lowercased
            // tokens below.
            HashSet<string> stopSet = null;
            if (stoplist != null)
            {
                stopSet = new HashSet<string>();
                for (int s = 0; s < stoplist.Count; s++)
                    stopSet.Add(stoplist[s].ToLowerInvariant());
            }
            // When a startlist is given, only n-grams present in it are counted.
            HashSet<string> startSet = null;
            if (startlist != null)
            {
                startSet = new HashSet<string>();
                for (int s = 0; s < startlist.Count; s++)
                    startSet.Add(startlist[s].ToLowerInvariant());
            }

            // For "all" or any other type, ngramNum stays 0. The inner loop then never runs, the
            // builder stays empty, and every start index is skipped, so the result is empty.
            int ngramNum = 0;
            if (ngramType == "unigram")
                ngramNum = 1;
            else if (ngramType == "bigram")
                ngramNum = 2;
            else if (ngramType == "trigram")
                ngramNum = 3;

            int tokenCount = tokens.Length;
            // For each starting index i:
            for (int i = 0; i < tokenCount; i++)
            {
                // Each start index gets a fresh builder, so windows overlap: tokens [a, b, c] as
                // bigrams give "a b" and "b c".
                var sb = new System.Text.StringBuilder();
                int collected = 0; // number of real "words" so far, excluding '-' separators
                bool ok = true;

                // We accumulate tokens up to ngramNum real words or until break
                for (int j = i; j < tokenCount && collected < ngramNum; j++)
                {
                    string tok = tokens[j];
                    if (tok == null) { ok = false; break; }

                    // Trim + lowercase
                    tok = tok.Trim();
                    if (tok.Length == 0) { ok = false; break; }
                    tok = tok.ToLowerInvariant();

                    // Filter out tokens that fail "isTokenValid"
                    if (!isTokenValid(tok))
                    {
                        ok = false;
                        break;
                    }

                    // If tok == "-", we handle it as a separator, not as a real “word”
                    if (tok == "-")
                    {
                        // ensure last char is not already '-', etc. 
                        // also skip if sb is empty or last char is '-'
                        if (sb.Length == 0 || sb[sb.Length - 1] == '-')
                        {
                            ok = false;
                            break;
                        }
                        sb.Append('-');
                        // We'll continue to next token (which might be a real word).
                    }
                    else
                    {
                        // One stopword inside the window rejects the whole n-gram, not only that
                        // token.
                        if (stopSet != null && stopSet.Contains(tok))
                        {
                            ok = false;
                            break;
                        }


                        // If we already have something in sb, and the last char isn't '-',
                        // we need a space before the new token:
                        if (sb.Length > 0 && sb[sb.Length - 1] != '-')
                            sb.Append(' ');

                        sb.Append(tok);
                        collected++;

                        // Check early if that partial text is in the stoplist => break
                        if (stopSet != null)
                        {
                            var partial = sb.ToString();
                            if (stopSet.Contains(partial))
                            {
                                ok = false;
                                break;
                            }
                        }
                    }
                }

                // If we didn't collect enough real tokens for the desired n-gram, skip
                if (!ok || collected != ngramNum)
                    continue;

                // If the string ends with '-', skip (edge case)
                if (sb.Length == 0 || sb[sb.Length - 1] == '-')
                    continue;
                // Also skip if string begins with '-'
                if (sb[0] == '-')
                    continue;

                // Build final n-gram
                string ngram = sb.ToString();

                // Check stoplist.
                if (stopSet != null && stopSet.Contains(ngram))
                    continue;

                // If weirdness measure enabled and ngram isn't in startlist, skip
                if (startSet != null && !startSet.Contains(ngram))
                    continue;

                // Count it
                if (result.TryGetValue(ngram, out double oldVal))
                    result[ngram] = oldVal + 1;
                else
                    result.Add(ngram, 1);
            }

            return result;
        }

        /// <summary>
        /// Makes one pass per start index and counts every prefix of 1 to 3 words as its own
        /// n-gram. Tokens [big, red, dog] give "big", "big red", "big red dog", "red", "red dog"
        /// and "dog". A break ends only the current window, and prefixes already counted stay
        /// counted.
        /// </summary>
        private static Dictionary<string, double> extractNGrams(string[] tokens, string language, List<string> stoplist, List<string> startlist)
        {
            // retrieve unigrams, bigrams and trigrams
            Dictionary<string, double> result = new Dictionary<string, double>();

            HashSet<string> stopSet = null;
            if (stoplist != null)
            {
                stopSet = new HashSet<string>();
                for (int s = 0; s < stoplist.Count; s++)
                    stopSet.Add(stoplist[s].ToLowerInvariant());
            }
            HashSet<string> startSet = null;
            if (startlist != null)
            {
                startSet = new HashSet<string>();
                for (int s = 0; s < startlist.Count; s++)
                    startSet.Add(startlist[s].ToLowerInvariant());
            }

            int tokenCount = tokens.Length;
            // For each starting index i:
            for (int i = 0; i < tokenCount; i++)
            {
                var sb = new System.Text.StringBuilder();
                int collected = 0; // number of real "words" so far, excluding '-' separators

                // We accumulate tokens up to three real words or until break
                for (int j = i; j < tokenCount && collected < 3; j++)
                {
                    string tok = tokens[j];
                    if (tok == null) break;

                    // Trim + lowercase
                    tok = tok.Trim();
                    if (tok.Length == 0) break;
                    tok = tok.ToLowerInvariant();

                    // Filter out tokens that fail "isTokenValid"
                    if (!isTokenValid(tok))
                    {
                        break;
                    }

                    // If tok == "-", we handle it as a separator, not as a real “word”
                    if (tok == "-")
                    {
                        // ensure last char is not already '-', etc. 
                        // also skip if sb is empty or last char is '-'
                        if (sb.Length == 0 || sb[sb.Length - 1] == '-')
                        {
                            break;
                        }
                        sb.Append('-');
                        // We'll continue to next token (which might be a real word).
                    }
                    else
                    {
                        if (stopSet != null && stopSet.Contains(tok))
                        {
                            break;
                        }

                        // If we already have something in sb, and the last char isn't '-',
                        // we need a space before the new token:
                        if (sb.Length > 0 && sb[sb.Length - 1] != '-')
                            sb.Append(' ');

                        sb.Append(tok);
                        collected++;

                        // Check early if that partial text is in the stoplist => break
                        if (stopSet != null)
                        {
                            var partial = sb.ToString();
                            if (stopSet.Contains(partial))
                            {
                                break;
                            }
                        }
                    }

                    // If the string ends with '-', skip (edge case)
                    if (sb.Length == 0 || sb[sb.Length - 1] == '-')
                        continue;
                    // Also skip if string begins with '-'
                    if (sb[0] == '-')
                        continue;
                    // The loop stops at three words, so collected is always between 1 and 3 when
                    // this point is reached.
                    if (collected < 1 || collected > 3)
                    {
                        continue;
                    }

                    // Build final n-gram
                    string ngram = sb.ToString();

                    // Check stoplist.
                    if (stopSet != null && stopSet.Contains(ngram))
                        continue;

                    // If weirdness measure enabled and ngram isn't in startlist, skip
                    if (startSet != null && !startSet.Contains(ngram))
                        continue;

                    // Count it
                    if (result.TryGetValue(ngram, out double oldVal))
                        result[ngram] = oldVal + 1;
                    else
                        result.Add(ngram, 1);
                }
            }

            return result;
        }

        /// <summary>
        /// Appends every non-empty, case-insensitive match as a span with its position, length and
        /// text to the caller's list, and returns that same list.
        /// </summary>
        private static List<MatchSpan> extractNumberMatches(string doc, string pattern, List<MatchSpan> candidates)
        {
            foreach (System.Text.RegularExpressions.Match m in Regex.Matches(doc, pattern, RegexOptions.IgnoreCase))
            {
                if (m.Success && m.Length > 0)
                {
                    MatchSpan span = new MatchSpan();
                    span.Start = m.Index;
                    span.Length = m.Length;
                    span.Value = m.Value;
                    candidates.Add(span);
                }
            }
            return candidates;
        }

        /// <summary>
        /// For each non-empty match, the span covers the whole match, but its value is the
        /// lowercased space-joined text of the capture groups that succeeded. The caller's list and
        /// dictionary are filled in place and returned together in the tuple.
        /// </summary>
        private static Tuple<List<MatchSpan>, Dictionary<string, string>> extractTenseMatches(
    string doc, string name, string pattern, List<MatchSpan> candidates, Dictionary<string, string> types)
        {
            foreach (System.Text.RegularExpressions.Match match in Regex.Matches(doc, pattern,
                RegexOptions.IgnoreCase | RegexOptions.Compiled))
            {
                if (match.Success && match.Length > 0)
                {
                    // 1) Gather subgroups: from index 1 to the end, skipping unmatched (Success=false) groups
                    //    We'll also skip the overall match => group[0]
                    //    i.e. `match.Groups[1..groupCount-1]`
                    string captured = "";

                    // For negative forms, if the second successful group is "n't", it is glued to
                    // the first: groups [have, n't, been] give "haven't been". Only the second
                    // position is checked.
                    if (name.EndsWith("_neg"))
                    {
                        var joinedList = match.Groups.Cast<Group>()
                            .Skip(1)
                            .Where(g => g.Success)
                            .Select(g => g.Value)
                            .ToList();
                        List<string> newList = new List<string>();
                        // Merge "n't" into the preceding token if applicable
                        for (int i = 0; i < joinedList.Count; i++)
                        {
                            if (i == 1)
                            {
                                string prev = joinedList[i - 1].ToLower();
                                string negToken = joinedList[i].ToLower();
                                if (negToken == "n't")
                                {
                                    // e.g. "have" + "n't" => "haven't"
                                    newList[newList.Count - 1] = joinedList[i - 1] + joinedList[i];
                                }
                                else
                                {
                                    // normal expansions, just append
                                    newList.Add(joinedList[i]);
                                }
                            }
                            else
                            {
                                newList.Add(joinedList[i]);
                            }
                        }

                        captured = String.Join(" ", newList).ToLower();
                    }
                    else
                    {
                        captured = @String.Join(" ", match.Groups
                        .Cast<Group>()
                        .Skip(1)
                        .Where(g => g.Success)
                        .Select(g => g.Value)).ToLower();

                    }

                    // 2) Build the span
                    var span = new MatchSpan();
                    span.Start = match.Index;
                    span.Length = match.Length;
                    // store the joined subgroups
                    span.Value = captured;

                    candidates.Add(span);

                    // 3) types[captured] = name if not already known
                    if (!types.ContainsKey(captured))
                    {
                        types.Add(captured, name);
                    }
                }
            }

            return new Tuple<List<MatchSpan>, Dictionary<string, string>>(candidates, types);
        }

        /// <summary>
        /// Returns the text before the first '/', so "dogs/NOUN/dog" gives "dogs". Input with no
        /// slash, or with a slash at position 0, is returned whole.
        /// </summary>
        private static string extractToken(string triplet)
        {
            // 1) Find first '/'
            int slashIndex = triplet.IndexOf('/');
            if (slashIndex <= 0)
            {
                // If there's no '/', or it's at position 0, fallback to entire string (edge case protection).
                return triplet;
            }
            // 2) Return substring up to that '/' exclusive
            return triplet.Substring(0, slashIndex);
        }

        /// <summary>
        /// Mutates and returns the caller's emotion dictionary. An emotion is set to "neutral" when
        /// its sentiment is neutral, or when its polarity contradicts the sentiment, such as "joy"
        /// with "negative". Every emotion key must also exist in Sentiments, otherwise the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, string> filterEmotions(Dictionary<string, string> Emotions, Dictionary<string, string> Sentiments)
        {
            // Define the emotion categories.
            string[] positiveEmotions = new string[] { "calmness", "joy", "like", "love" };
            string[] negativeEmotions = new string[] { "anger", "disgust", "fear", "hate", "sadness" };

            // Iterate over a copy of the keys to avoid modifying the collection while enumerating.
            foreach (string key in Emotions.Keys.ToList())
            {
                bool emotionsMatchSentiment = false;
                if (Sentiments[key] == "neutral")
                {
                    emotionsMatchSentiment = true;
                }
                else
                {
                    // Assume the emotion value contains a category prefix (e.g., "S: anger"). Extract the emotion keyword.
                    string emotionWord = Emotions[key].Substring(Emotions[key].IndexOf(":") + 1).Trim();

                    // Check for a match between emotion and sentiment.
                    if (positiveEmotions.Contains(emotionWord) && Sentiments[key] == "negative")
                    {
                        emotionsMatchSentiment = true;
                    }
                    else if (negativeEmotions.Contains(emotionWord) && Sentiments[key] == "positive")
                    {
                        emotionsMatchSentiment = true;
                    }
                }

                // If there is a mismatch, update the emotion to a neutral value.
                if (emotionsMatchSentiment)
                {
                    Emotions[key] = "neutral";
                }
            }

            return Emotions;
        }
        /// <summary>
        /// Returns null for one-character tokens, stopwords and invalid tokens, and otherwise the
        /// lemma that LemmatizeWord produces for the lowercased token. The stopword list is
        /// compared with the lowercased token, so its entries must be lowercase to match.
        /// </summary>
        private static string filterToken(string token, string language, List<string> stopwords, DataTable morpho, DataTable lemma_frequency)
        {
            string lemma = null;
            if (token.Length > 1 && !stopwords.Contains(token.ToLower()) && isTokenValid(token.ToLower()))
                LemmatizeWord(token.ToLower(), language, "", morpho, lemma_frequency, out lemma);
            return lemma;
        }

        /// <summary>
        /// Contingency tables are computed once per source n-gram and kept in the caller's cache,
        /// keyed by that n-gram alone. A cache must therefore be used with a single data matrix and
        /// n-gram array. If two threads miss at once, both compute the tables and TryAdd keeps the
        /// first.
        /// </summary>
        private static void getCooccurrenceScore(double[][] data, string[] ngrams, string source_ngram, string target_ngram, string measure, ConcurrentDictionary<string, double[][]> contingencyCache, out double result)
        {
            double[][] cont;
            double nIndex;

            // Check if contingency tables are already cached
            if (!contingencyCache.TryGetValue(source_ngram, out cont))
            {
                // Compute contingency tables if not cached
                double[] w1_w2, w1_notW2, notW1_w2, notW1_notW2;
                statistics.Association.CreateContingencyTables(data, ngrams, source_ngram, out w1_w2, out w1_notW2, out notW1_w2, out notW1_notW2);

                // The array order w1_w2, w1_notW2, notW1_w2, notW1_notW2 must match the cont[0] to
                // cont[3] arguments passed below.
                cont = new double[][] { w1_w2, w1_notW2, notW1_w2, notW1_notW2 };

                // Cache the computed tables
                contingencyCache.TryAdd(source_ngram, cont);
            }

            // Calculate statistics using cached tables
            nIndex = data.Length;

            // The number of rows in data is passed as the total count.
            statistics.Association.ComputeCooccurrenceScore(
                ngrams,
                source_ngram,
                target_ngram,
                nIndex,
                cont[0],
                cont[1],
                cont[2],
                cont[3],
                measure,
                out result
            );
        }
        /// <summary>
        /// Zero-pads numbers to the width of numDocs: with 12 documents the names run from "01.txt"
        /// to "12.txt". Zero documents give an empty array, and a negative count throws at array
        /// creation.
        /// </summary>
        public static string[] getFileNames(int numDocs)
        {
            var fileNames = new string[numDocs];
            int digits = numDocs.ToString().Length;
            for (int i = 0; i < numDocs; i++)
            {
                fileNames[i] = (i + 1).ToString().PadLeft(digits, '0') + ".txt";
            }
            return fileNames;
        }

        /// <summary>
        /// Returns the cached count when present. Otherwise it scans the tab-separated frequency
        /// file until the lemma matches column 0 ignoring case and takes column 2. A lemma that is
        /// not found is cached as 0, so later lookups skip the scan.
        /// </summary>
        private static int getFreqFromRefCorpus(
    string lemma,
    string language,
    string resourcesPath,
    System.Collections.Concurrent.ConcurrentDictionary<string, int> RefCorpusCache)
        {
            // Blank lemmas return 0 without touching the cache or the file.
            if (string.IsNullOrWhiteSpace(lemma))
                return 0;

            // Return from cache if it exists
            if (RefCorpusCache.TryGetValue(lemma, out int cachedCount))
                return cachedCount;

            // otherwise, load from file
            string freqPath = Path.Combine(resourcesPath,
                                           "datasets\\frequency\\" + language + "_lemma_freq.csv");

            if (!File.Exists(freqPath))
            {
                throw new ArgumentException("Reference corpus frequency file not found.");
            }

            // Read the file line by line until the lemma is found:
            int freq = 0;
            using (var sr = new StreamReader(freqPath))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (string.IsNullOrWhiteSpace(line)) continue;

                    // Third column is frequency
                    string[] parts = line.Split(new[] { '\t' });
                    if (parts.Length < 3) continue;

                    string file_lemma = parts[0].Trim();
                    string file_freq = parts[2].Trim();

                    // Compare lemma, ignoring case:
                    if (string.Equals(file_lemma, lemma, StringComparison.OrdinalIgnoreCase))
                    {
                        // A matching line whose frequency does not parse as an integer is skipped,
                        // and the scan continues.
                        if (int.TryParse(file_freq, NumberStyles.Integer, CultureInfo.InvariantCulture, out int parsed))
                        {
                            freq = parsed;
                            break;
                        }
                    }
                }
            }

            // Store the result in the cache
            RefCorpusCache.TryAdd(lemma, freq);

            return freq;

        }

        /// <summary>
        /// Counts every match of each lexicon marker's pattern across all tagged documents, and
        /// records the marker's type on its first match. Each lexicon key must have an entry in
        /// patterns, or the lookup throws.
        /// </summary>
        private static string getModNegMarkers(List<string> posTaggedDocs, DataTable dtMarkers)
        {
            // Dictionary to store the amplifier matches and their counts
            var modNegMarkers = new Dictionary<string, int>();
            var modNegTypes = new Dictionary<string, string>();
            // Retrieve mod_neg markers
            retrieveModNegMarkers(dtMarkers, out Dictionary<string, string> lexicon, out Dictionary<string, string> patterns);

            // Iterate over each document
            foreach (var doc in posTaggedDocs)
            {
                // Iterate through the lexicon to find amplifier matches
                foreach (var markerKey in lexicon.Keys)
                {
                    string marker = markerKey;
                    string markerType = lexicon[markerKey];

                    // Compile the regex pattern for the current modifier
                    var modifierPattern = new Regex(patterns[markerKey], RegexOptions.IgnoreCase | RegexOptions.Compiled);

                    // Find matches in the document
                    foreach (Match match in modifierPattern.Matches(doc))
                    {
                        // Update the found markers dictionary
                        if (modNegMarkers.ContainsKey(marker))
                            modNegMarkers[marker]++;
                        else
                        {
                            modNegMarkers[marker] = 1;
                            modNegTypes[marker] = markerType;
                        }
                    }
                }
            }
            return prepareOutputDataset(modNegMarkers, modNegTypes);
        }

        /// <summary>
        /// Collects distinct marker texts found in the tagged documents, then attaches quotations
        /// from the raw documents to each one. The caller's docs array is rewritten in place for
        /// English.
        /// </summary>
        private static string getModNegMarkers(string[] docs, List<string> posTaggedDocs, string language, DataTable dtMarkers)
        {

            // Retrieve amplifier and downtoner data
            retrieveModNegMarkers(dtMarkers, out Dictionary<string, string> lexicon, out Dictionary<string, string> patterns);

            // Precompile regex patterns
            var compiledPatterns = patterns.ToDictionary(kv => kv.Key, kv => new Regex(kv.Value, RegexOptions.IgnoreCase | RegexOptions.Compiled));

            var modNegMarkers = new Dictionary<string, string[]>();
            var modNegTypes = new Dictionary<string, string>(); // The Type of the modNeg found (amplifier / downtoner)

            // Use a HashSet for faster lookups and insertions
            var foundWords = new HashSet<string>();

            // Process each document
            foreach (var doc in posTaggedDocs)
            {
                // Iterate through the lexicon to find modifier matches
                foreach (var markerKey in lexicon.Keys)
                {
                    // Find matches in the document using precompiled patterns
                    foreach (Match match in compiledPatterns[markerKey].Matches(doc))
                    {
                        // Joins the successful capture groups with spaces, so groups "can" and
                        // "not" give "can not". The text is then lowercased and becomes the marker
                        // key.
                        var nword = new StringBuilder();
                        // Check all capturing groups for valid matches
                        for (int i = 1; i < match.Groups.Count; i++)
                        {
                            if (match.Groups[i].Success)
                            {
                                if (nword.Length > 0)
                                    nword.Append(' ');
                                nword.Append(match.Groups[i].Value); // Add nested match
                            }
                        }
                        string foundWord = nword.ToString().ToLower();
                        // HashSet.Add returns false for a text already seen, so the first lexicon
                        // entry that produced it sets its type.
                        if (foundWords.Add(foundWord))
                        {
                            modNegMarkers[foundWord] = null;
                            modNegTypes[foundWord] = lexicon[markerKey];
                        }

                    }
                }
            }
            // Handle cases where "cannot" is a word itself but might be confused with "can not"
            if (language == "eng")
            {
                // Runs after matching, so it affects only the quotation search. It lets a raw
                // "cannot" be found under the marker "can not". The replacement is case-sensitive,
                // so "Cannot" is unchanged.
                for (int i = 0; i < docs.Length; i++)
                {
                    docs[i] = docs[i].Replace("cannot", "can not");
                }
            }
            // Iterates over a snapshot of the keys because each value is reassigned inside the
            // loop.
            foreach (var modNegMarker in modNegMarkers.Keys.ToList())
            {
                var quotations = getQuotations(modNegMarker, docs, language);
                modNegMarkers[modNegMarker] = quotations;
            }
            return prepareOutputDataset(modNegMarkers, modNegTypes);
        }
    }
}
