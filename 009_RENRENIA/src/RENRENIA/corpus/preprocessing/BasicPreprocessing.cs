using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using HtmlAgilityPack;
using IvanAkcheurov.NTextCat.Lib;
using MathNet.Numerics.LinearAlgebra;
using PragmaticSegmenterNet;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;
using RENRENIA.corpus.preprocessing.concordance;
using MathNet.Numerics;
using Accord.Statistics.Distributions.Univariate;
using MathNet.Numerics.Statistics;
using SmartReader;
using System.ServiceModel.Syndication;
using RENRENIA;
using RENRENIA.data;
using RENRENIA.corpus.preprocessing;
using System.Xml.Linq;

namespace RENRENIA.corpus.preprocessing
{
    public partial class NLP
    {
        /// <summary>
        /// Checks whether a text's language matches the expected one.
        /// </summary>
        /// <param name="input">A document.</param>
        /// <param name="language">The expected language (expressed as ISO 639-3 code)</param>
        /// <param name="resourcesPath">The path to the folder with language Ngram profiles.</param>
        /// <param name="result">A binary flag indicating if the text matches the expected language.</param>
        public static void CheckLanguage(string input, string language, string resourcesPath, out bool result)
        {
            // The result defaults to true and is cleared only when the top-ranked guess is missing
            // or differs.
            result = true;

            // Setup
            string modeFile = resourcesPath + "others\\NTextCat\\Core14.profile.xml";
            // The profile is read from disk on every call. resourcesPath must end with a
            // separator, because the relative path is appended directly.
            var factory = new RankedLanguageIdentifierFactory();
            var identifier = factory.Load(modeFile);
            var languages = identifier.Identify(input);
            var mostCertainLanguage = languages.FirstOrDefault();


            // Only the highest-ranked candidate is compared, with no confidence threshold. The
            // comparison is exact and case-sensitive against the ISO 639-3 code.
            if (mostCertainLanguage == null || mostCertainLanguage.Item1.Iso639_3 != language)
            {
                result = false;
            }
        }

        /// <summary>
        /// Guesses the language of a text.
        /// </summary>
        /// <param name="input">A document.</param>
        /// <param name="resourcesPath">The path to the folder with language Ngram profiles.</param>
        /// <param name="language">The guessed language (expressed as ISO 639-3 code).</param>
        public static void CheckLanguage(string input, string resourcesPath, out string language)
        {
            // Setup
            string modeFile = resourcesPath + "others\\NTextCat\\Core14.profile.xml";
            var factory = new RankedLanguageIdentifierFactory();
            var identifier = factory.Load(modeFile);
            var languages = identifier.Identify(input);
            var mostCertainLanguage = languages.FirstOrDefault();


            // Null means the identifier returned no candidates at all.
            if (mostCertainLanguage == null)
            {
                language = null;
                return;
            }
            language = mostCertainLanguage.Item1.Iso639_3;
        }

        /// <summary>
        /// Ensembles extractors using weighted voting and chosen coefficients.
        /// </summary>
        /// <param name="extractors">A list of dictionaries of ngram's rescaled expected frequencies.</param>
        /// <param name="coefficients">A list of coefficients per extractor. The total amount of coefficients should equal 1.</param>
        /// <param name="ngramType">The type of ngrams ('uniterm', 'biterm', 'triterm', 'collocation', 'skipgram' or 'term').</param>
        /// <param name="ensemble">A dictionary of ngrams weighted by the ensemble.</param>
        public static void EnsembleNgramExtractors(List<Dictionary<string, double>> extractors, List<double> coefficients, string ngramType, out Dictionary<string, double> ensemble)
        {
            int i, j;
            List<string> ngrams;

            // Fail fast if inputs are invalid.
            if (extractors == null)
            {
                throw new ArgumentException("Extractors collection must not be null.");
            }
            if (coefficients == null)
            {
                throw new ArgumentException("Coefficients collection must not be null.");
            }
            // A single extractor would need a coefficient of 1 and would just reproduce its input.
            if (extractors.Count < 2)
            {
                throw new ArgumentException("At least two extractors are required.");
            }
            if (extractors.Count != coefficients.Count)
            {
                throw new ArgumentException("The number of extractors must match the number of coefficients.");
            }

            // Ensure that all coefficients are between 0 and 1,
            // and that they sum to 1.
            //
            double coeffSum = 0.0;
            for (i = 0; i < coefficients.Count; i++)
            {
                double c = coefficients[i];
                if (c < 0.0 || c > 1.0)
                    throw new ArgumentException("Coefficients must be in the range [0,1].");
                coeffSum += c;
            }
            // The tolerance absorbs floating-point error, e.g. 0.1 + 0.2 + 0.7 is not exactly 1.0
            // in binary.
            if (Math.Abs(coeffSum - 1.0) > 1e-9)
                throw new ArgumentException("The sum of all coefficients must be equal to 1.");

            // Prepare a dictionary to hold the ensemble results.
            // Use Ordinal comparer for faster string comparisons.
            //
            ensemble = new Dictionary<string, double>(System.StringComparer.Ordinal);

            // First, fill the ensemble dictionary with weighted values from each extractor.
            // Using a weighted sum for each ngram across all extractors.
            //
            for (i = 0; i < extractors.Count; i++)
            {
                // A null or empty extractor adds nothing, but its coefficient still counts in the
                // sum. Its n-grams simply lose that share of weight.
                Dictionary<string, double> extractor = extractors[i];
                double coeff = coefficients[i];

                // Skip an extractor if it's null or empty.
                if (extractor == null || extractor.Count == 0)
                    continue;

                foreach (KeyValuePair<string, double> kvp in extractor)
                {
                    string ngram = kvp.Key;
                    // An n-gram's score is the weighted sum over extractors. With 0.8 in A
                    // (coefficient 0.6) and 0.5 in B (0.4) it scores 0.48 + 0.2 = 0.68. An n-gram
                    // missing from an extractor contributes 0 there.
                    double weightedValue = kvp.Value * coeff;

                    // Update or add the ngram in the ensemble dictionary.
                    double currentValue;
                    if (ensemble.TryGetValue(ngram, out currentValue))
                    {
                        ensemble[ngram] = currentValue + weightedValue;
                    }
                    else
                    {
                        ensemble.Add(ngram, weightedValue);
                    }
                }
            }

            // Now, filter the ensemble: keep only desired n-grams and round weights.
            // First, store current keys in a list so we can remove items safely.
            //
            ngrams = new List<string>(ensemble.Keys);
            // Keys are copied because removing entries while enumerating the dictionary itself
            // would throw.
            for (j = 0; j < ngrams.Count; j++)
            {
                string ng = ngrams[j];
                // Keep the term if it qualifies; otherwise, remove it.
                if (shouldKeepTerm(ng, ngramType))
                {
                    // Rounding happens after summation, so rounding errors do not add up across
                    // extractors.
                    ensemble[ng] = Math.Round(ensemble[ng], 5);
                }
                else
                {
                    ensemble.Remove(ng);
                }
            }

            // Finally, sort the ensemble dictionary in descending order by weight.
            ensemble = sortNgramWeights(ensemble);
        }

        /// <summary>
        /// Extracts a document's text elements, optionally lemmatizing them.
        /// </summary>
        /// <param name="input">A document.</param>
        /// <param name="language">The language of the document (expressed as ISO 639-3 code).</param>
        /// <param name="lemmatize">A binary flag indicating if the words should be lemmatized.</param>
        /// <param name="resourcesPath">The location of the resources folder with the language model.</param>
        /// <param name="textElements">A list of document's text elements.</param>
        public static void ExtractTextElements(string[] input, string language, bool lemmatize, string resourcesPath, out List<string[]> textElements)
        {
            // Prepare the word dictionary and morphological database if lemmatization is needed.
            List<string> functionalWords = null;
            DataTable morpho = null, frequency = null;
            if (lemmatize)
            {
                // Functional words are loaded only for lemmatization. Without it, every split
                // token is kept, function words included.
                PrepareDBLemmatize(language, resourcesPath + "others\\words\\" + language + "_functional.txt", resourcesPath, out morpho, out frequency, out functionalWords);
            }

            textElements = new List<string[]>();
            foreach (string doc in input)
            {
                // Split the document into words using a comprehensive delimiter list.
                string[] words = doc.ToLower().Split(new char[] {
                ' ', '.', ',', '¡', '!', '¿', '?', ';', ':', '-', '—', '%', '(', ')', '[', ']', '{', '}', '‘', '’', '“', '”', '«', '»', '"', '\''
            }, StringSplitOptions.RemoveEmptyEntries);

                // If lemmatization is true, lemmatize and filter each word.
                if (lemmatize)
                {
                    var validWords = new List<string>();
                    for (int i = 0; i < words.Length; i++)
                    {
                        LemmatizeWord(words[i], language, "", morpho, frequency, out string lemmatizedWord);
                        // Lowercased again because the lemma from the database may carry capitals.
                        lemmatizedWord = lemmatizedWord.ToLower();

                        // Lemmas that fail the check are dropped, so a document can end up with an
                        // empty array.
                        if (isValidWord(lemmatizedWord, functionalWords))
                        {
                            validWords.Add(lemmatizedWord);
                        }
                    }
                    words = validWords.ToArray();
                }

                // One array per input document, in input order, even when empty.
                textElements.Add(words);
            }
        }

        /// <summary>
        /// Finds exact matches of text fragments with Regex patterns.
        /// </summary>
        /// <param name="docs">The input documents to search through.</param>
        /// <param name="regexes">The regexes to use for searching fragments in documents.</param>
        /// <param name="lemmatize">A binary flag indicating if the found text fragments should be lemmatized.</param>
        /// <param name="language">The language of the input documents.</param>
        /// <param name="resourcesPath">The path to the folder with language profiles.</param>
        /// <param name="matches">A dictionary with exact matches of text fragments with Regex patterns.</param>
        public static void FindRegexPatterns(string[] docs,string[] regexes,bool lemmatize,string language,string resourcesPath,out Dictionary<string, int> matches)
        {
            // Validate inputs
            if (docs == null)
                throw new ArgumentException("The array of documents should not be null.");
            if (regexes == null || regexes.Length == 0)
                throw new ArgumentException("The regex array should not be null or empty.");

            // Prepare lemmatization resources only once if needed
            DataTable morpho = null, frequency = null;
            ConcurrentDictionary<string, string> lemmaCache = null;
            if (lemmatize)
            {
                // Functional words are not needed for regex matches, so no word list path is
                // passed.
                PrepareDBLemmatize(language, null, resourcesPath, out morpho, out frequency, out _);
                lemmaCache = new ConcurrentDictionary<string, string>(System.StringComparer.Ordinal);
            }

            // Global counting structure
            var globalCounts = new ConcurrentDictionary<string, int>(System.StringComparer.Ordinal);

            // Pre-compile all regexes
            var compiledRegexes = regexes.Select(r =>
            {
                // The check and the compilation run inside ToArray, before any document is read. A
                // bad or empty pattern therefore throws before work starts.
                if (string.IsNullOrEmpty(r))
                    throw new ArgumentException("Regex patterns must not be null or empty.");

                // Compiled costs time up front but is paid once here, then reused for every
                // document and every worker.
                return new Regex(r, RegexOptions.Compiled | RegexOptions.CultureInvariant);
            }).ToArray();

            // Parallel document processing
            Parallel.ForEach(
                docs,
                () => new Dictionary<string, int>(System.StringComparer.Ordinal),
                (doc, state, localCounts) =>
                {
                    if (string.IsNullOrEmpty(doc))
                        return localCounts;

                    foreach (var rx in compiledRegexes)
                    {
                        foreach (Match m in rx.Matches(doc))
                        {
                            if (!m.Success) continue;

                            // Extract text (captured groups if present, otherwise whole match)
                            string term;
                            // With capture groups, the term is every successful group after group
                            // 0, joined by single spaces. For example, "(\w+) of (\w+)" on "state
                            // of art" yields "state art". Optional groups that did not match are
                            // left out; if none matched, the empty string is counted as a term.
                            if (m.Groups.Count > 1)
                            {
                                var groups = m.Groups.Cast<Group>()
                                                     .Skip(1)
                                                     .Where(g => g.Success)
                                                     .Select(g => g.Value);
                                term = string.Join(" ", groups);
                            }
                            else
                            {
                                term = m.Value;
                            }

                            // Optionally lemmatize
                            if (lemmatize)
                            {
                                // Only spaces split the term here, and rejoining uses single
                                // spaces. Runs of spaces collapse, while tabs or newlines stay
                                // inside one "word".
                                var words = term.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                for (int i = 0; i < words.Length; i++)
                                {
                                    var word = words[i];

                                    // The cache is shared by all workers, so it must be
                                    // concurrent. A race can lemmatize the same word twice; TryAdd
                                    // keeps the first result and the current worker uses its own.
                                    if (!lemmaCache.TryGetValue(word, out var lemma))
                                    {
                                        LemmatizeWord(word, language, "", morpho, frequency, out lemma);
                                        lemmaCache.TryAdd(word, lemma);
                                    }

                                    words[i] = lemma;
                                }

                                term = string.Join(" ", words);
                            }

                            // Update local dictionary
                            if (localCounts.TryGetValue(term, out int count))
                                localCounts[term] = count + 1;
                            else
                                localCounts.Add(term, 1);
                        }
                    }

                    // Each worker reuses its own non-thread-safe dictionary across the documents
                    // it handles. Only the final merge below touches shared state.
                    return localCounts;
                },
                localCounts =>
                {
                    // Merge into global dictionary
                    foreach (var kv in localCounts)
                    {
                        // The merge runs once per worker. It sums that worker's counts into the
                        // global totals, so a term found by several workers ends with the total of
                        // all of them.
                        globalCounts.AddOrUpdate(
                            kv.Key,
                            kv.Value,
                            (key, oldValue) => oldValue + kv.Value
                        );
                    }
                });

            // Sort results 
            matches = sortNgramWeights(new Dictionary<string, int>(globalCounts));
        }

        /// <summary>
        /// Finds exact matches of text fragments with Regex patterns.
        /// </summary>
        /// <param name="docs">The input documents to search through.</param>
        /// <param name="regexes">The regexes to use for searching fragments in documents.</param>
        /// <param name="lemmatize">A binary flag indicating if the found text fragments should be lemmatized.</param>
        /// <param name="language">The language of the input documents.</param>
        /// <param name="resourcesPath">The path to the folder with language profiles.</param>
        /// <param name="output">A dictionary with document indices and the occurrence counts of matched text fragments.</param>
        public static void FindRegexPatterns(string[] docs, string[] regexes,bool lemmatize,string language,string resourcesPath,out Dictionary<int, Dictionary<string, double>> output)
        {
            // Validate inputs
            if (docs == null)
                throw new ArgumentException("The array of documents should not be null.");
            if (regexes == null || regexes.Length == 0)
                throw new ArgumentException("The regex array should not be null or empty.");

            // Prepare lemmatization resources only once if needed
            DataTable morpho = null, frequency = null;
            ConcurrentDictionary<string, string> lemmaCache = null;
            if (lemmatize)
            {
                PrepareDBLemmatize(language, null, resourcesPath, out morpho, out frequency, out _);
                lemmaCache = new ConcurrentDictionary<string, string>(System.StringComparer.Ordinal);
            }

            // Pre-compile all regexes
            var compiledRegexes = regexes.Select(r =>
            {
                if (string.IsNullOrEmpty(r))
                    throw new ArgumentException("Regex patterns must not be null or empty.");

                return new Regex(r, RegexOptions.Compiled | RegexOptions.CultureInvariant);
            }).ToArray();

            // Global result structure: per document counts
            var results = new ConcurrentDictionary<int, Dictionary<string, double>>();

            // Parallel execution across documents
            Parallel.ForEach(Enumerable.Range(0, docs.Length),
                docIndex =>
                {
                    // Iterating over indices rather than documents keeps each document's position,
                    // which becomes its key in the output.
                    string doc = docs[docIndex];
                    if (string.IsNullOrEmpty(doc))
                        return;

                    // Local dictionary for this document
                    var localCounts = new Dictionary<string, double>(System.StringComparer.Ordinal);

                    foreach (var rx in compiledRegexes)
                    {
                        foreach (Match m in rx.Matches(doc))
                        {
                            if (!m.Success) continue;

                            // Extract captured groups or whole match
                            string term;
                            // Same term rule as the overload above: successful groups after group
                            // 0 joined by spaces, otherwise the whole match.
                            if (m.Groups.Count > 1)
                            {
                                var groups = m.Groups.Cast<Group>()
                                                     .Skip(1) // skip group 0 (the whole match)
                                                     .Where(g => g.Success)
                                                     .Select(g => g.Value);
                                term = string.Join(" ", groups);
                            }
                            else
                            {
                                term = m.Value;
                            }

                            // Optional lemmatization
                            if (lemmatize)
                            {
                                // Counts are doubles so the result has the same shape as the
                                // per-document n-gram dictionaries used by the weighting methods.
                                var words = term.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                for (int i = 0; i < words.Length; i++)
                                {
                                    var word = words[i];

                                    if (!lemmaCache.TryGetValue(word, out var lemma))
                                    {
                                        LemmatizeWord(word, language, "", morpho, frequency, out lemma);
                                        lemmaCache.TryAdd(word, lemma);
                                    }

                                    words[i] = lemma;
                                }
                                term = string.Join(" ", words);
                            }

                            // Update local document dictionary
                            if (localCounts.TryGetValue(term, out double count))
                                localCounts[term] = count + 1;
                            else
                                localCounts.Add(term, 1);
                        }
                    }

                    // Save completed local dictionary
                    if (localCounts.Count > 0)
                        results.TryAdd(docIndex, localCounts);
                });

            // Convert ConcurrentDictionary back to normal Dictionary for output
            output = new Dictionary<int, Dictionary<string, double>>(results);
        }

        /// <summary>
        /// Extracts collocations from an input array of documents.
        /// </summary>
        /// <param name="docs">The documents with tagged words.</param>
        /// <param name="language">The language of the input documents.</param>
        /// <param name="resourcesPath">The path to the folder with language profiles.</param>
        /// <param name="collocations">A string with collocation ngrams, their type, and frequency.</param>
        public static void GetCollocations(string[] docs, string language, string resourcesPath, out string collocations)
        {
            // Get trigram and bigram collocations
            string functionalWordsFile = resourcesPath + "others\\words\\" + language + "_functional.txt";
            // The functional-words list serves as the stoplist, and no startlist is used.
            GetNgrams(docs, language, "trigram", functionalWordsFile, null, resourcesPath, out Dictionary<int, Dictionary<string, double>> trigrams);
            // The threshold of 2 drops n-grams seen only once, keeping only repeated sequences as
            // collocations.
            GetNgramWeights(trigrams, language, "trigram", "frequency", 2, resourcesPath, out Dictionary<string, double> trigramFreqs);
            StringBuilder collocBuilder = new StringBuilder();
            foreach (string trigram in trigramFreqs.Keys)
            {
                collocBuilder.AppendLine(trigram + "\ttrigram\t" + trigramFreqs[trigram].ToString());
            }
            // Bigrams are appended after all trigrams, so the output is grouped by type rather
            // than merged by frequency.
            GetNgrams(docs, language, "bigram", functionalWordsFile, null, resourcesPath, out Dictionary<int, Dictionary<string, double>> bigrams);
            GetNgramWeights(bigrams, language, "bigram", "frequency", 2, resourcesPath, out Dictionary<string, double> bigramFreqs);
            foreach (string bigram in bigramFreqs.Keys)
            {
                collocBuilder.AppendLine(bigram + "\tbigram\t" + bigramFreqs[bigram].ToString());
            }

            collocations = collocBuilder.ToString();
            // The header is added only when at least one row exists, so empty input yields an
            // empty string.
            if (collocations != "")
            {
                collocations = "marker\ttype\tfrequency" + Environment.NewLine +  collocations;
            }
        }

        /// <summary>
        /// Retrieves concordances from input.
        /// </summary>
        /// <param name="query">The string input of the query (a single word or a collocation ngram (with a maximum size of 3 words) with a wildcard symbol "*").</param>
        /// <param name="input">The input string (either from text, or from a Datatable).</param>
        /// <param name="inputType">The specified input type ('text' or 'table').</param>
        /// <param name="windowSize">The size of the window of concordances presented to the left and right of the query.</param>       
        /// <param name="clean">A binary flag indicating if the document should be cleaned from URLs and white spaces.</param>     
        /// <param name="result">The output table holding the concordances.</param>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="Exception"></exception>
        public static void GetConcordances(string query, string input, string inputType, int windowSize ,bool clean, out DataTable result)
        {
            // Handle input type
            string[] inputTable = prepareInput(input, inputType);

            // Process the other arguments
            GetConcordances(query, inputTable, windowSize, clean, out result);
        }

        ///<inheritdoc cref="GetConcordances(string, string, string, int, bool, out DataTable)"/> 
        public static void GetConcordances(string query, string[] input, int windowSize, bool clean, out DataTable result)
        {
            // One generated name per input element, so rows can still be traced to a document.
            string[] fileNames = getFileNames(input.Length);
            GetConcordances(query, input, fileNames, windowSize, clean, out result);
        }

        ///<inheritdoc cref="GetConcordances(string, string[], int, bool, out DataTable)"/>
        public static void GetConcordances(string query, string[] input, string[] fileNames, int windowSize, bool clean, out DataTable result)
        {
            // Work with a maximum of 10K lines
            int nlines = 10000;

            // Prepare the output table
            result = new DataTable();
            data.Datatable.Create(new string[] { "Doc", "LContext", "Target", "RContext" }, out result);

            // Build concordances for each document in the input
            string[] documents = input;
            for(int i = 0; i < documents.Length; i++)
            {
                if(nlines < 1)
                {
                    break;
                }

                // Clean the document
                string document = documents[i];
                if(clean)
                {
                    // Cleaning writes to a local copy; the caller's array is not changed.
                    TextModification.CleanDocument(documents[i], out document);
                }

                // Build concordance
                KWIC kwic = new KWIC(document, windowSize, nlines);
                // KWIC receives the remaining budget, so later documents get fewer lines.
                var concordancer = kwic.Concordancer(query);
                foreach(Line line in concordancer)
                {
                    DataRow newRow = result.NewRow();
                    // fileNames must have at least as many entries as input, in the same order.
                    newRow["Doc"] = fileNames[i];
                    newRow["LContext"] = line.Left;
                    newRow["Target"] = line.Center;
                    newRow["RContext"] = line.Right;
                    result.Rows.Add(newRow);

                    // One unit of budget is spent per emitted row. Once it reaches zero, the outer
                    // loop stops before the next document.
                    nlines -= 1;
                }
            }
        }

        /// <summary>
        /// Extracts the relative co-occurrence frequency of n-grams' tokens.
        /// </summary>
        /// <param name="input">A dictionary of document indices with dictionaries of n-grams and their weights.</param>
        /// <param name="valueType">The type of weights stored in the input ('boolean', 'frequency', 'tfidf', 'confidence', 'renyi', 'tsallis', or 'sharma-mittal').</param>
        /// <param name="ngrams">A dictionary of n-grams and their co-occurrence relative frequencies.</param>
        /// <exception cref="ArgumentException"></exception>
        public static void GetCooccurrenceWeights(Dictionary<int, Dictionary<string, double>> input, string valueType, out Dictionary<string, double> ngrams)
        {
            checkSettings(input, valueType);
            var result = new ConcurrentDictionary<string, double>();

            // caches
            var pairwiseCache = new ConcurrentDictionary<string, double>();
            var contingencyCache = new ConcurrentDictionary<string, double[][]>();

            // separate n-grams by type (uni, bi, tri)
            var vocab_uni = new HashSet<string>();
            var vocab_bitri = new HashSet<string>();
            var tokenCache = new Dictionary<string, string[]>();

            foreach (var doc in input.Values)
            {
                foreach (var kvp in doc)
                {
                    string ngram = kvp.Key;
                    if (!tokenCache.TryGetValue(ngram, out var tokens))
                    {
                        // Hyphens split tokens too, so "well-known" counts as two tokens and is
                        // scored as a bigram. N-grams of four or more tokens fit neither
                        // vocabulary and get no score.
                        tokens = ngram.Split(new[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries);
                        tokenCache[ngram] = tokens;
                    }

                    if (tokens.Length == 1)
                        vocab_uni.Add(ngram);
                    else if (tokens.Length == 2 || tokens.Length == 3)
                        vocab_bitri.Add(ngram);
                }
            }

            string[] vocab_uni_arr = vocab_uni.ToArray();
            string[] vocab_bitri_arr = vocab_bitri.ToArray();
            // One row per document and one column per unigram. Row order follows the enumeration
            // of input.Values, which matches the order the rows are filled below.
            int nDocs = input.Count;
            int vocabSize = vocab_uni_arr.Length;

            // Build unigram contingency matrix
            double[][] data = new double[nDocs][];
            int row = 0;
            foreach (var doc in input.Values)
            {
                data[row] = new double[vocabSize];
                for (int j = 0; j < vocabSize; j++)
                {
                    // The cell holds the document's own weight for that unigram (frequency,
                    // tf-idf, ...), not a 0/1 flag. Unigrams absent from a document score 0.
                    if (doc.ContainsKey(vocab_uni_arr[j]))
                        data[row][j] = doc[vocab_uni_arr[j]];
                    else
                        data[row][j] = 0; 
                }
                row++;
            }
            
            // Process bi-/trigrams in parallel
            Parallel.ForEach(vocab_bitri_arr, ngram =>
            {
                string[] items = tokenCache[ngram];

                if (items.Length == 2)
                {
                    // The pair key keeps token order, so "a||b" and "b||a" are cached separately.
                    // The separator keeps joins apart that would otherwise collide, e.g. "ab"+"c"
                    // and "a"+"bc".
                    string key = items[0] + "||" + items[1];
                    // Two threads can miss the cache for the same pair and both compute it. TryAdd
                    // keeps whichever value lands first, and each thread still uses its own value
                    // for its n-gram.
                    if (!pairwiseCache.TryGetValue(key, out double val))
                    {
                        getCooccurrenceScore(data, vocab_uni_arr, items[0], items[1], valueType, contingencyCache, out val);
                        val = Math.Round(val, 5);
                        pairwiseCache.TryAdd(key, val);
                    }
                    // Each n-gram appears once in vocab_bitri_arr, so this TryAdd never meets an
                    // existing key.
                    result.TryAdd(ngram, val);
                }
                else if (items.Length == 3)
                {
                    string key1 = items[0] + "||" + items[1];
                    string key2 = items[1] + "||" + items[2];

                    if (!pairwiseCache.TryGetValue(key1, out double val1))
                    {
                        getCooccurrenceScore(data, vocab_uni_arr, items[0], items[1], valueType, contingencyCache, out val1);
                        val1 = Math.Round(val1, 5);
                        pairwiseCache.TryAdd(key1, val1);
                    }

                    if (!pairwiseCache.TryGetValue(key2, out double val2))
                    {
                        getCooccurrenceScore(data, vocab_uni_arr, items[1], items[2], valueType, contingencyCache, out val2);
                        val2 = Math.Round(val2, 5);
                        pairwiseCache.TryAdd(key2, val2);
                    }
                    // A trigram's score is the mean of its two adjacent pairs, e.g. pairs scoring
                    // 0.4 and 0.7 give 0.55. The outer pair (first, third token) is never scored.
                    // Both parts are rounded before averaging, and the mean is rounded again.
                    double avgVal = (val1 + val2) / 2;
                    result.TryAdd(ngram, Math.Round(avgVal, 5));
                }
            });

            // Store and sort results in the output dictionary
            ngrams = sortNgramWeights(new Dictionary<string, double>(result));
        }

        /// <summary>
        /// Assigns emotions to ngrams (based on the SentiSense emotion lexicon).
        /// </summary>
        /// <param name="ngrams">A dictionary of n-grams and their synsets.</param>
        /// <param name="resourcesPath">The path to the folder with Sentisense emotion keysets.</param>
        /// <param name="result">The dictionary of n-grams amended with emotions.</param>
        public static void GetEmotions(Dictionary<string,string> ngrams, string resourcesPath, out Dictionary<string, string> result)
        {
            // Retrieve a dictionary of emotions+part-of-speech abbreviations
            Dictionary<string, string> emotions = retrieveEmotions();

            // Read the table of SentiSense emotions
            string sentisenseEmotions = resourcesPath + "\\datasets\\sentisense\\emotion.csv";
            Files.ReadDataTable(sentisenseEmotions, out DataTable sentisenseTable);

            // Convert the input dictionary into a new dictionary with added emotion values
            result = new Dictionary<string, string>();
            List<string> inputKeys = ngrams.Keys.ToList();
            foreach (string key in inputKeys)
            {
                // Extract the emotion from the sentisense table
                string emotion = "neutral";
                string emotionSubset = ngrams[key];
                // Single quotes are doubled as DataTable expression syntax requires, so a synset
                // containing ' does not break the filter. A null synset is searched as the empty
                // string.
                DataRow[] emotionRows = sentisenseTable.Select("synset = '" + (emotionSubset ?? "").Replace("'", "''") + "'");
                if (emotionRows.Length > 0)
                {
                    // If a synset has several rows, only the first one's emotion is used.
                    emotion = emotionRows[0]["emotion"].ToString();
                    if (emotions.ContainsKey(emotion))
                    {
                        // Add a part-of-speech abbreviation
                        emotion = emotions[emotion] + emotion;
                    }
                    else
                    {
                        // Emotions missing from the abbreviation map are reported as neutral, the
                        // same as unknown synsets.
                        emotion = "neutral";
                    }
                }
                result.Add(key, emotion);
            }
        }

        /// <summary>
        /// Tags n-grams with non-neutral SentiSense emotions (prefixed "emotion-") and finds them
        /// in context in the documents.
        /// </summary>
        public static void GetEmotionsContext(string[] docs, List<string> posTaggedDocs, Dictionary<string, string> ngrams, string language, string resourcesPath, out string emotions)
        {
            // Retrieve the SentiSense emotion dataset
            Dictionary<string, string> ngramEmotions;
            GetEmotions(ngrams, resourcesPath, out ngramEmotions);

            // Keep only entries whose value is not "neutral"
            List<string> keysToRemove = new List<string>();
            // Keys are gathered into lists first, because the dictionary cannot be changed while
            // it is being enumerated.
            List<string> keysToRetain = new List<string>();
            foreach (var kv in ngramEmotions)
            {
                if (kv.Value == "neutral")
                {
                    keysToRemove.Add(kv.Key);
                }
                else
                {
                    keysToRetain.Add(kv.Key);
                }
            }
            foreach (string key in keysToRemove)
            {
                ngramEmotions.Remove(key);
            }

            // For each key that remains, prepend "emotion-" to its value
            foreach (string key in keysToRetain)
            {
                // Only non-neutral entries remain here, so every value passed on starts with
                // "emotion-".
                ngramEmotions[key] = "emotion-" + ngramEmotions[key];
            }

            // Get markers in specific context
            emotions = getSynsetBasedMarkers(ngramEmotions, docs, posTaggedDocs, language);
        }

        /// <summary>
        /// Gets the Guiraud Index (Guiraud's R) from an input string.
        /// </summary>
        /// <param name="input">The document to calculate the index from.</param>
        /// <param name="language">The language of the document (expressed as ISO 639-3 code).</param>
        /// <param name="lemmatize">A binary flag indicating if the words should be lemmatized</param>
        /// <param name="resourcesPath">The location of the resources folder with the language model.</param>
        /// <param name="scores">The Guiraud Index score per input document.</param>
        /// <param name="score">The overall Guiraud Index score.</param>
        public static void GetGuiraudIndex(string[] input, string language, bool lemmatize, string resourcesPath, out double[] scores, out double score)
        {
            // "GI" selects Guiraud's index in the shared type-token routine.
            getTypeTokenRatio(input, language, lemmatize, "GI", resourcesPath, out scores, out score);
        }

        /// <summary>
        /// Extracts intensifiers from POS-tagged words.
        /// </summary>
        /// <param name="posTaggedDocs">An array of documents with POS-tagged words.</param>
        /// <param name="intensifiers">A dictionary of part-of-speech tagged intensifiers and the number of occurrences of each one.</param>
        public static void GetIntensifiers(List<string> posTaggedDocs, out string intensifiers)
        {
            Dictionary<string, int> intensifyingFunctions = new Dictionary<string, int>();
            // Iterate over the list of POS-tagged documents
            foreach (string input in posTaggedDocs)
            {
                // Match each adverb followed by an adjective
                string pattern = @"\b[^\s/]+/([^\s/]+)/r\w+\s[^\s/]+/[^\s/]+/(?:a|j)\w+";
                // Tokens are read as three slash-separated fields with the tag last. A token
                // tagged r + at least one more character, followed by one tagged a/j + at least
                // one more, is a hit. Group 1 is the middle field of the r-tagged token:
                // "very/very/rb good/good/jj" counts "very".
                MatchCollection matches = Regex.Matches(input, pattern);
                foreach (Match match in matches)
                {
                    if (match.Success)
                    {
                        // Increase the frequency of the matched intensifier by 1
                        string adjective = match.Groups[1].Value.ToLower();
                        // Keys are lowercased, so case variants of the same field share one count.
                        if (intensifyingFunctions.ContainsKey(adjective))
                        {
                            intensifyingFunctions[adjective]++;
                        }
                        else
                        {
                            intensifyingFunctions.Add(adjective, 1);
                        }
                    }
                }
            }
            intensifiers = prepareOutputDataset(intensifyingFunctions, "intensifier");
        }

        /// <summary>
        /// Extracts intensifiers from POS-tagged words.
        /// </summary>
        /// <param name="docs">An array of documents.</param>
        /// <param name="posTaggedDocs">An array of documents with POS-tagged words.</param>
        /// <param name="intensifiers">A dictionary of intensifiers, the number of their occurrences, and their context.</param>
        public static void GetIntensifiersContext(string[] docs, List<string> posTaggedDocs, string language, out string intensifiers)
        {
            Dictionary<string, string[]> intensifiersDict = new Dictionary<string, string[]>();
            Dictionary<string, List<string>> intensifierSynsets = new Dictionary<string, List<string>>();
            foreach (string input in posTaggedDocs)
            {
                // Group 1 is the first field of the r-tagged token and group 2 the first field of
                // the following a/j-tagged token, e.g. "very" and "good".
                string pattern = @"\b([^\s/]+)/[^\s/]+/r\w+\s([^\s/]+)/[^\s/]+/(?:a|j)\w+";
                MatchCollection matches = Regex.Matches(input, pattern);
                foreach (Match match in matches)
                {
                    if (match.Success)
                    {
                        // Record the adjective modified by the intensifier
                        string intensifier = match.Groups[1].Value.ToLower();
                        string adjective = match.Groups[2].Value.ToLower();
                        if (!intensifiersDict.ContainsKey(intensifier))
                        {
                            // The value stays null until the second pass, when all adjectives for
                            // the intensifier have been gathered.
                            intensifiersDict.Add(intensifier, null);
                            intensifierSynsets[intensifier] = new List<string>();
                        }
                        // Each adjective is stored once per intensifier, however often the pair
                        // occurs.
                        if (!intensifierSynsets[intensifier].Contains(adjective))
                        {
                            intensifierSynsets[intensifier].Add(adjective);
                        }
                    }
                }
            }
            // Keys are copied first so that values can be replaced during the loop.
            foreach (string key in intensifiersDict.Keys.ToList())
            {
                // Quotations are looked up in the raw documents using the intensifier and its
                // distinct adjectives.
                intensifiersDict[key] = getQuotations(key, intensifierSynsets[key], docs, language);
            }
            intensifiers = prepareOutputDataset(intensifiersDict, "intensifier");
        }

        /// <summary>
        /// Detects lexical repetitions.
        /// </summary>
        /// <param name="docs">An array of documents.</param>
        /// <param name="posTaggedDocs">An array of documents with POS-tagged words.</param>
        /// <param name="language">The language of the input documents.</param>
        /// <param name="repetitions">An output string containing cleaned paragraphs and the words that have been repeated in them.</param>
        public static void GetLexicalRepetitions(string[] docs, List<string> posTaggedDocs, string language, out string repetitions)
        {
            Dictionary<string, int> repetitionCounts = new Dictionary<string, int>();
            GetParagraphs(docs, out List<string[]> AllParagraphs);
            // The loop runs over the tagged documents and indexes AllParagraphs with the same
            // index. docs and posTaggedDocs must be in the same order, with at least as many docs.
            for (int fileIndex = 0; fileIndex < posTaggedDocs.Count; fileIndex++)
            {
                // Retrieve paragraphs with POS tags
                GetParagraphsFromTaggedText(AllParagraphs[fileIndex], posTaggedDocs[fileIndex], out List<List<string>> paragraphsWithPOS);

                // Get repeated words per paragraph (in separate words rather than full input,
                // so the length does not have to be considered when counting contexts)
                List<Dictionary<string, List<string>>> repeatedWords = new List<Dictionary<string, List<string>>>();
                foreach (List<string> paragraph in paragraphsWithPOS)
                {
                    repeatedWords.Add(getRepeatedWords(paragraph, language));
                }
                // The number of repetitions is expressed by the number of fragments in which the word is repeated
                // (so for each repeated word that's considered 1)
                foreach (Dictionary<string, List<string>> paragraph in repeatedWords)
                {
                    foreach (var repeatedWord in paragraph)
                    {
                        // Each paragraph adds the length of the word's occurrence list to that
                        // word's total.
                        int repetition = repeatedWord.Value.Count;
                        if (repetitionCounts.ContainsKey(repeatedWord.Key))
                        {
                            repetitionCounts[repeatedWord.Key] += repetition;
                        }
                        else
                        {
                            repetitionCounts[repeatedWord.Key] = repetition;
                        }
                    }
                }
            }
            repetitions = prepareOutputDataset(repetitionCounts, "repetition");
        }

        /// <summary>
        /// Detects lexical repetitions together with their context.
        /// </summary>
        /// <param name="docs">An array of documents.</param>
        /// <param name="posTaggedDocs">An array of documents with POS-tagged words.</param>
        /// <param name="language">The language of the input documents.</param>
        /// <param name="repetitions">An output dictionary of paragraphs and the lexical repetitions they contain.</param>
        public static void GetLexicalRepetitionsContext(string[] docs, List<string> posTaggedDocs, string language, out string repetitions)
        {
            repetitions = "";

            // Sanity checks
            if (docs == null || posTaggedDocs == null) return;
            // Null or empty input yields an empty string, not a header-only table.
            if (docs.Length == 0 || posTaggedDocs.Count == 0) return;

            // Extract paragraphs from each document
            GetParagraphs(docs, out List<string[]> AllParagraphs);

            // Will store: repeated word  set_of_contexts
            Dictionary<string, HashSet<string>> repetitionCounts = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

            for (int fileIndex = 0; fileIndex < posTaggedDocs.Count; fileIndex++)
            {
                string taggedText = posTaggedDocs[fileIndex];
                string[] paragraphsArray = AllParagraphs[fileIndex];

                // Split tagged text into paragraphs, each as a list of tokens-with-tags
                GetParagraphsFromTaggedText(paragraphsArray, taggedText, out List<List<string>> paragraphsWithPOS);

                for (int i = 0; i < paragraphsWithPOS.Count; i++)
                {
                    var paragraphTokens = paragraphsWithPOS[i];
                    // The i-th tagged paragraph is paired with the i-th raw paragraph of the same
                    // document, so both splits must yield paragraphs in the same order.
                    string originalParTxt = paragraphsArray[i];

                    // Find & record repetitions
                    var repeatedWordsDict = getRepeatedWords(paragraphTokens, language);

                    foreach (var repeatedEntry in repeatedWordsDict)
                    {
                        List<string> occurrences = repeatedEntry.Value;

                        // The key is all occurrences joined by spaces, so different surface forms
                        // give different keys, e.g. ["run", "runs"] becomes "run runs". The
                        // comparer merges keys that differ only in case.
                        if (occurrences.Count >= 2) // This ensures we capture at least 2+ occurrences
                        {
                            // Combine occurrences into a single “repeated key”
                            string repeatedKey = string.Join(" ", occurrences);

                            // Normalize the original paragraph text
                            string paragraphDisplay = originalParTxt.Trim();

                            if (!repetitionCounts.TryGetValue(repeatedKey, out var contextSet))
                            {
                                contextSet = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                                repetitionCounts[repeatedKey] = contextSet;
                            }
                            // The set drops duplicate paragraphs, ignoring case, so a paragraph is
                            // listed once per key even if it appears in several documents.
                            contextSet.Add(paragraphDisplay);
                        }
                    }
                }
            }

            // Convert the Dictionary<string, HashSet<string>> to Dictionary<string, string[]>
            // so you can pass it to prepareOutputDataset() that expects arrays of contexts.
            Dictionary<string, string[]> repetitionsWithPars = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            foreach (var kvp in repetitionCounts)
            {
                // The order of contexts in the array follows the set's enumeration, not document
                // order.
                var arr = new string[kvp.Value.Count];
                kvp.Value.CopyTo(arr);
                repetitionsWithPars[kvp.Key] = arr;
            }

            // Prepare the final 3-column table: repeated word, #, contexts
            repetitions = prepareOutputDataset(repetitionsWithPars, "repetition");
        }

        /// <summary>
        /// Gets Maas Index from an input string.
        /// </summary>
        /// <param name="input">A document.</param>
        /// <param name="language">The language of the document (expressed as ISO 639-3 code).</param>
        /// <param name="lemmatize">A binary flag indicating if the words should be lemmatized</param>
        /// <param name="resourcesPath">The location of the resources folder with the language model.</param>
        /// <param name="scores">Maas Index per input document.</param>
        /// <param name="score">Overall Maas Index.</param>
        public static void GetMaasIndex(string[] input, string language, bool lemmatize, string resourcesPath, out double[] scores, out double score)
        {
            // "MI" selects the Maas index in the shared type-token routine.
            getTypeTokenRatio(input, language, lemmatize, "MI", resourcesPath, out scores, out score);
        }

        /// <summary>
        /// Detects modality in POS-tagged input.
        /// </summary>
        /// <param name="posTaggedDocs">An array of documents with POS-tagged words.</param>
        /// <param name="language">The language of the document.</param>
        /// <param name="resourcesPath">A path to the language model resources folder.</param>
        /// <param name="modality">A dataframe with modality markers.</param>
        public static void GetModality(List<string> posTaggedDocs, string language, string resourcesPath, out string modality)
        {
            // Read the table of modal markers
            string markersLocation = resourcesPath + "others\\markers\\" + language + "_modality.csv";
            // The marker table is chosen by language code, e.g. "eng" reads eng_modality.csv.
            Files.ReadDataTable(markersLocation, out DataTable markers);
            modality = getModNegMarkers(posTaggedDocs, markers);
        }

        /// <summary>
        /// Detects modality along with its context.
        /// </summary>
        /// <param name="docs">An array of documents.</param>
        /// <param name="posTaggedDocs">An array of documents with POS-tagged words.</param>
        /// <param name="language">The language of the input.</param>
        /// <param name="resourcesPath">A path to the language model resources folder.</param>
        /// <param name="modality">A dictionary of matched modality and the context.</param>
        public static void GetModalityContext(string[] docs, List<string> posTaggedDocs, string language, string resourcesPath, out string modality)
        {
            // Read the table of modal markers
            string markersLocation = resourcesPath + "others\\markers\\" + language + "_modality.csv";
            Files.ReadDataTable(markersLocation, out DataTable markers);
            // This overload also receives the raw documents so matches can be shown in context.
            modality = getModNegMarkers(docs, posTaggedDocs, language, markers);
        }

        /// <summary>
        /// Detects negation in POS-tagged input.
        /// </summary>
        /// <param name="posTaggedDocs">An array of documents with POS-tagged words.</param>
        /// <param name="language">The language of the document.</param>
        /// <param name="resourcesPath">A path to the language model resources folder.</param>
        /// <param name="negation">A dataframe with markers of negation.</param>
        public static void GetNegation(List<string> posTaggedDocs, string language, string resourcesPath, out string negation)
        {
            // Read the table of negation markers
            string markersLocation = resourcesPath + "others\\markers\\" + language + "_negation.csv";
            // The marker table is chosen by language code, e.g. "eng" reads eng_negation.csv.
            Files.ReadDataTable(markersLocation, out DataTable markers);
            negation = getModNegMarkers(posTaggedDocs, markers);
        }

        /// <summary>
        /// Detects negation along with its context.
        /// </summary>
        /// <param name="docs">An array of documents.</param>
        /// <param name="posTaggedDocs">An array of documents with POS-tagged words.</param>
        /// <param name="language">The language of the document.</param>
        /// <param name="resourcesPath">A path to the language model resources folder.</param>
        /// <param name="negation">A dataframe with negation markers and their context.</param>
        public static void GetNegationContext(string[] docs, List<string> posTaggedDocs, string language, string resourcesPath, out string negation)
        {
            // Read the table of negation markers
            string markersLocation = resourcesPath + "others\\markers\\" + language + "_negation.csv";
            Files.ReadDataTable(markersLocation, out DataTable markers);
            negation = getModNegMarkers(docs, posTaggedDocs, language, markers);
        }

        /// <summary>
        /// Extracts text n-grams from an input text.
        /// </summary>
        /// <param name="input">A text.</param>
        /// <param name="inputType">The type of input ('text').</param>
        /// <param name="language">The language of the text.</param>
        /// <param name="ngramType">The type of ngrams ('uniterm','biterm','triterm','collocation','skipgram', or 'term').</param>
        /// <param name="valueType">The type of weights to be assigned to ngrams ('boolean', 'frequency','tfidf','confidence','renyi','tsallis', or 'sharma-mittal').</param>
        /// <param name="threshold">Excludes all the n-grams whose value is lower than the threshold.</param>
        /// <param name="resourcesPath">A path to the folder with language model resources.</param>
        /// <param name="ngrams">A dictionary of ngrams and their weights.</param>
        public static void GetNgrams(string input, string language, string inputType, string ngramType, string valueType, double threshold, string stoplistFile, string startlistFile, string resourcesPath, out Dictionary<string, double> ngrams)
        {
            // The raw input is split into documents first, so the array overload applies.
            string[] inputs = prepareInput(input, inputType);
            GetNgrams(inputs, language, ngramType, valueType, threshold, stoplistFile, startlistFile, resourcesPath, out ngrams);
        }

        ///<inheritdoc cref="GetNgrams(string, string, string, string, string, double, string, string, string, out Dictionary{string, double})"/>
        public static void GetNgrams(string[] input, string language, string ngramType, string valueType, double threshold, string stoplistFile, string startlistFile, string resourcesPath, out Dictionary<string, double> ngrams)
        {
            // Ensure that all arguments' values are valid
            checkSettings(input, language, ngramType, valueType, threshold);

            // Extract ngrams and arrange them in a dictionary of document indices
            GetNgrams(input, language, ngramType, stoplistFile, startlistFile, resourcesPath, out Dictionary<int, Dictionary<string, double>> inputNgrams);

            // Get ngram weights
            GetNgramWeights(inputNgrams, language, ngramType, valueType, threshold, resourcesPath, out ngrams);
        }

        /// <summary>
        /// Extracts raw per-document n-grams keyed by document index, before any weighting or
        /// threshold.
        /// </summary>
        public static void GetNgrams(string[] input, string language, string ngramType, string stoplistFile, string startlistFile, string resourcesPath, out Dictionary<int, Dictionary<string, double>> output)
        {
            // Ensure that all arguments' values are valid
            checkSettings(input, language, ngramType);

            // Extract ngrams and arrange them in a dictionary of document indices
            output = getNgrams(input, language, ngramType, stoplistFile, startlistFile, resourcesPath);
        }
    }
}
