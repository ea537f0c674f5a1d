/*
 * Turns collections of documents, either raw text or POS-tagged token strings, into linguistic
 * feature outputs: n-gram weights, counts and contexts for nominalisations, numerals, pronouns,
 * tense and voice, paragraph splits, polarity scores, type-token ratio, and synset-based labels.
 * Most extractors follow one shape: match language-specific patterns in each document, then either
 * count matches in a dictionary or register each matched key with a null placeholder whose context
 * array is filled afterwards by getQuotations, and finally serialise through prepareOutputDataset.
 * The synset methods first build an ngram-to-synset map through GetWordNetSynsets, run the group,
 * SUMO concept, sentiment and emotion lookups in parallel, and pass emotions through
 * filterEmotions with the sentiments. Their row loops then index every result dictionary by each
 * ngram, so those lookups are relied on to return an entry for every ngram. Resource files are
 * read from paths built on resourcesPath.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using PragmaticSegmenterNet;
using System.Text.RegularExpressions;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using HtmlAgilityPack;
using System.Net.Http;
using VaderSharp2;
using Ufal.UDPipe;
using IvanAkcheurov.NTextCat.Lib;
using System.Security.Cryptography;
using RENRENIA.data;

namespace RENRENIA.corpus.preprocessing
{
    /// <summary>
    /// The NLP module contains methods for tagging texts with different linguistic annotation in different 
    /// formats. In order to use RENRENIA NLP module, you need to install RENRENIA NLP resources.
    /// </summary>
    public partial class NLP
    {
        /// <summary>
        /// Extracts n-gram weights</summary>
        /// <remarks>
        /// Depending on valueType, the weights are raw frequencies ("frequency"), "relevance", "tfidf", 
        /// "weirdness", "textrank", "rake", "cohesion", "entropy" or "yake" scores.
        /// An unknown valueType yields an empty dictionary.</remarks>
        /// <param name="input">a dictionary of n-grams frequency</param>
        /// <param name="ngramType">the n-gram type the input is expected to contain</param>
        /// <param name="valueType">the type of value to be extracted for the n-grams, possible values are: frequency, tfidf, 
        /// relevance, weirdness, textrank, rake, cohesion, yake, and entropy</param>
        /// <param name="threshold">the threshold for the minimum n-grams frequency</param>
        /// <param name="ngrams">a dictionary of n-gram weights</param>
        public static void GetNgramWeights(Dictionary<int, Dictionary<string, double>> input, string language, string ngramType,
            string valueType, double threshold, string resourcesPath, out Dictionary<string, double> ngrams)
        {
            // Settings are checked before any output exists; ngrams then starts empty, so a
            // valueType that matches no case returns an empty dictionary rather than throwing.
            checkSettings(ngramType, valueType, threshold);
            ngrams = new Dictionary<string, double>();

            // Two input rules split the modes: frequency, entropy, tfidf and yake require the
            // input to hold only the requested ngramType, while cohesion, rake, relevance,
            // textrank and weirdness require unigrams, bigrams and trigrams together. Only
            // relevance and weirdness also receive language and resourcesPath.
            switch (valueType)
            {
                case "frequency":
                    {
                        if (!containsNgramType(input, ngramType))
                        {
                            throw new ArgumentException("The input should contain only " + ngramType + "s.");
                        }
                        ngrams = getNgramFreq(input, threshold);
                        break;
                    }
                case "cohesion":
                    {
                        if (!containsUniBiTriGrams(input))
                        {
                            throw new ArgumentException("The input should contain unigrams, bigrams, and trigrams.");
                        }
                        ngrams = getNgramCohesion(input, threshold);
                        break;
                    }
                case "entropy":
                    {
                        if (!containsNgramType(input, ngramType))
                        {
                            throw new ArgumentException("The input should contain only " + ngramType + "s.");
                        }
                        ngrams = getNgramEntropy(input, threshold);
                        break;
                    }
                case "rake":
                    {
                        if (!containsUniBiTriGrams(input))
                        {
                            throw new ArgumentException("The input should contain unigrams, bigrams, and trigrams.");
                        }
                        ngrams = getNgramRAKE(input, threshold);
                        break;
                    }
                case "relevance":
                    {
                        if (!containsUniBiTriGrams(input))
                        {
                            throw new ArgumentException("The input should contain unigrams, bigrams, and trigrams.");
                        }
                        ngrams = getNgramRelevance(input, language, threshold, resourcesPath);
                        break;
                    }
                case "textrank":
                    {
                        if (!containsUniBiTriGrams(input))
                        {
                            throw new ArgumentException("The input should contain unigrams, bigrams, and trigrams.");
                        }
                        ngrams = getNgramTextRank(input, threshold);
                        break;
                    }
                case "tfidf":
                    {
                        if (!containsNgramType(input, ngramType))
                        {
                            throw new ArgumentException("The input should contain only " + ngramType + "s.");
                        }
                        ngrams = getNgramTFIDF(input, threshold);
                        break;
                    }
                case "weirdness":
                    {
                        if (!containsUniBiTriGrams(input))
                        {
                            throw new ArgumentException("The input should contain only " + ngramType + "s.");
                        }
                        ngrams = getNgramWeirdness(input, language, threshold, resourcesPath);
                        break;
                    }
                case "yake":
                    {
                        if (!containsNgramType(input, ngramType))
                        {
                            throw new ArgumentException("The input should contain only " + ngramType + "s.");
                        }
                        ngrams = getNgramYAKE(input, threshold);
                        break;
                    }
            }
        }

        /// <summary>
        /// Extracts Nominalisations by frequency</summary>
        /// <param name="docs">a collection of documents</param>
        /// <param name="nominalisations">the dependent variable containing nominalisations by frequency</param>
        public static void GetNominalisations(string[] docs, string language, string resourcesPath, out string nominalisations)
        {
            string nominalisationTags;
            string[] nominalisationWords;
            // Supplies both a regex of candidate forms and a word list; a regex hit counts only
            // when its exact text is also in the list.
            retrieveNominalisations(language, resourcesPath, out nominalisationTags, out nominalisationWords);
            Dictionary<string, int> frequencies = new Dictionary<string, int>();
            // The set uses the default case-sensitive comparer while the regex below ignores case,
            // so a match such as a capitalised sentence-initial form counts only if that exact
            // casing is listed.
            HashSet<string> nominalisationHash = new HashSet<string>(nominalisationWords);
            // Built once and reused across all documents instead of being reparsed per document.
            Regex rx = new Regex(nominalisationTags, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            foreach (string doc in docs)
            {
                foreach (Match match in rx.Matches(doc))
                {
                    string tmpValue = match.Value;
                    if (!nominalisationHash.Contains(tmpValue))
                    {
                        continue;
                    }
                    // Counts accumulate across every document, e.g. a form found twice in the
                    // first document and once in the second ends with a frequency of 3.
                    if (frequencies.ContainsKey(tmpValue))
                    {
                        frequencies[tmpValue]++;
                    }
                    else
                    {
                        frequencies.Add(tmpValue, 1);
                    }
                }
            }
            nominalisations = prepareOutputDataset(frequencies, "nominalisation");
        }

        /// <summary>
        /// Extracts Nominalisations with Context</summary>
        /// <param name="docs">a collection of documents</param>
        /// <param name="nominalisations">the dependent variable containing nominalisations with context</param>
        public static void GetNominalisationsContext(string[] docs, string language, string resourcesPath,
            out string nominalisations)
        {
            string nominalisationTags;
            string[] nominalisationWords;
            retrieveNominalisations(language, resourcesPath, out nominalisationTags, out nominalisationWords);
            Dictionary<string, string[]> quotations = new Dictionary<string, string[]>();
            HashSet<string> nominalisationHash = new HashSet<string>(nominalisationWords);
            Regex rx = new Regex(nominalisationTags, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            foreach (string doc in docs)
            {
                foreach (Match match in rx.Matches(doc))
                {
                    string tmpValue = match.Value;
                    // Only the first occurrence of each form registers a key; the null value is a
                    // placeholder that the loop below replaces with the context array.
                    if (!nominalisationHash.Contains(tmpValue) || quotations.ContainsKey(tmpValue))
                    {
                        continue;
                    }
                    quotations.Add(tmpValue, null);
                }
            }
            // Keys are snapshotted with ToList so values can be overwritten inside the loop
            // without invalidating the dictionary's key enumerator.
            foreach (string key in quotations.Keys.ToList())
            {
                // Each key is searched again across all documents, so the cost grows with the
                // number of distinct keys times the number of documents.
                string[] arrQuotations = getQuotations(key, docs, language);
                quotations[key] = arrQuotations;
            }
            nominalisations = prepareOutputDataset(quotations, "nominalisation");
        }

        /// <summary>Extracts Numerals by Frequency</summary>
        /// <param name="docs">a collection of documents</param>
        /// <param name="language">the selected language</param>
        /// <param name="numerals">the dependent variable containing numerals by frequency</param>
        public static void GetNumerals(string[] docs, string language, out string numerals)
        {
            string search_numeric, search_spelled, search_ordinal, search_roman;
            // Fills four separate patterns: numeric, spelled-out, ordinal and roman forms for the
            // language.
            retrieveNumbers(language, out search_numeric, out search_spelled, out search_ordinal, out search_roman);
            Dictionary<string, int> frequencies = new Dictionary<string, int>();
            foreach (string doc in docs)
            {
                // A fresh list per document: spans from all four patterns are pooled here, since a
                // single stretch of text can be hit by more than one pattern before overlaps are
                // resolved.
                List<MatchSpan> matches = new List<MatchSpan>();
                // Each call receives the running list and returns it with this pattern's spans
                // added, so the reassignments chain the four searches.
                matches = extractNumberMatches(doc, search_numeric, matches);
                matches = extractNumberMatches(doc, search_spelled, matches);
                matches = extractNumberMatches(doc, search_ordinal, matches);
                matches = extractNumberMatches(doc, search_roman, matches);
                // Remove overlapping spans (numerals)
                matches = removeOverlappingMatch(doc, matches);

                foreach (MatchSpan match in matches)
                {
                    // Keys are lower-cased and trimmed so "Twenty" and "twenty " count as one
                    // numeral, unlike the nominalisation counts, which keep the matched text as
                    // is.
                    string tmpValue = match.Value.ToLower().Trim();
                    if (frequencies.ContainsKey(tmpValue))
                    {
                        frequencies[tmpValue]++;
                    }
                    else
                    {
                        frequencies[tmpValue] = 1;
                    }
                }
            }
            numerals = prepareOutputDataset(frequencies, "numeral");
        }

        /// <summary>
        /// Extracts Numerals with Context</summary>
        /// <param name="docs">a collection of documents</param>
        /// <param name="numerals">the dependent variable containing Numerals with context</param>
        public static void GetNumeralsContext(string[] docs, string language, out string numerals)
        {
            string search_numeric, search_spelled, search_ordinal, search_roman;

            retrieveNumbers(language, out search_numeric, out search_spelled, out search_ordinal, out search_roman);
            Dictionary<string, string[]> quotations = new Dictionary<string, string[]>();
            foreach (string doc in docs)
            {
                List<MatchSpan> matches = new List<MatchSpan>();
                matches = extractNumberMatches(doc, search_numeric, matches);
                matches = extractNumberMatches(doc, search_spelled, matches);
                matches = extractNumberMatches(doc, search_ordinal, matches);
                matches = extractNumberMatches(doc, search_roman, matches);
                // Remove overlapping spans (numerals)
                matches = removeOverlappingMatch(doc, matches);

                foreach (MatchSpan match in matches)
                {
                    // Same normalisation as the frequency version, so context is later searched
                    // with the lower-cased, trimmed key.
                    string tmpValue = match.Value.ToLower().Trim();
                    if (!quotations.ContainsKey(tmpValue))
                    {
                        quotations.Add(tmpValue, null);
                    }
                }
            }

            // Snapshot of keys so each placeholder can be replaced while iterating.
            foreach (string key in quotations.Keys.ToList())
            {
                string[] arrQuotations = getQuotations(key, docs, language);
                quotations[key] = arrQuotations;
            }

            numerals = prepareOutputDataset(quotations, "numeral");
        }
        
        /// <summary>
        /// Extracts paragraphs of texts</summary>
        /// <param name="docs">a collection of documents</param>
        /// <param name="paragraphs">a collection of arrays representing paragraphs of documents</param>
        public static void GetParagraphs(string[] docs, out List<string[]> paragraphs)
        {
            paragraphs = new List<string[]>();

            for (int i = 0; i < docs.Length; i++)
            {
                // CRLF is tried first in the alternation so a Windows line break splits once, not
                // twice; empty pieces are dropped, so "A\r\n\r\nB" gives ["A", "B"]. Lines holding
                // only spaces are kept, because IsNullOrEmpty does not treat them as empty.
                string[] paragraphSplit = Regex.Split(docs[i], @"\r\n|\n|\r").Where(x => !string.IsNullOrEmpty(x)).ToArray();
                paragraphs.Add(paragraphSplit);
            }
        }

        /// <summary>
        /// Gets paragraphs by matching pos-tagged documents</summary>
        /// <param name="paragraphs">an array of paragraphs</param>
        /// <param name="taggedText">a token tagged text of a document</param>
        /// <param name="output">a collection of paragraphs represented as arrays of token tagged texts</param>
        public static void GetParagraphsFromTaggedText(string[] paragraphs, string taggedText, out List<List<string>> output)
        {
            output = new List<List<string>>();

            // Null paragraphs or tagged text give an empty list rather than an exception.
            if (paragraphs == null || taggedText == null)
            {
                return;
            }

            // Tagged tokens are separated by single or repeated spaces; empty entries are
            // discarded.
            string[] taggedTexts = taggedText.Split(new[] { ' ' },
                StringSplitOptions.RemoveEmptyEntries);

            // The token cursor is shared across paragraphs, so tagged tokens are consumed strictly
            // in order and a paragraph resumes where the previous one stopped.
            int tKey = 0;

            for (int i = 0; i < paragraphs.Length; i++)
            {
                List<string> tokensPerParagraph = new List<string>();

                // The matching below lays tokens end to end with no allowance for gaps, which
                // depends on the paragraph text being compared with its whitespace removed.
                string paragraph = removeWhitespace(paragraphs[i]);

                int startPosition = 0;

                // Stops when the tagged tokens run out or the paragraph has been fully covered; if
                // tokens run out early, every later paragraph gets an empty list.
                while (tKey < taggedTexts.Length && startPosition < paragraph.Length)
                {
                    string tokenPOS = taggedTexts[tKey];
                    // Recovers the surface form from the tagged token so it can be compared with
                    // the raw paragraph characters.
                    string token = extractToken(tokenPOS);

                    // The length check keeps the ordinal comparison inside the paragraph; a token
                    // matches only if it appears exactly at the current position.
                    if (startPosition + token.Length <= paragraph.Length &&
                        String.Compare(paragraph, startPosition, token, 0, token.Length, StringComparison.Ordinal) == 0)
                    {
                        // Advancing by the token length moves the position to where the next token
                        // must begin, e.g. "Hithere." takes "Hi" then "there" then ".".
                        startPosition += token.Length;
                        tokensPerParagraph.Add(tokenPOS);

                        tKey++;
                    }
                    else
                    {
                        // A token that does not fit at the current position is skipped and lost:
                        // it is added to no paragraph and the position does not move.
                        tKey++;
                    }
                }

                // One list is added per paragraph, including empty ones, so output has exactly as
                // many entries as paragraphs.
                output.Add(tokensPerParagraph);
            }
        }

        /// <summary>
        /// Tags text documents with polarity scores</summary>
        /// <param name="input">an input text</param>
        /// <param name="result">an output datatable containing polarity scores</param>
        public static void GetPolarity(string[] input, out DataTable result)
        {
            // Scores are keyed by the document's index, which becomes the "doc" column below.
            Dictionary<int, SentimentAnalysisResults> scores = new Dictionary<int, SentimentAnalysisResults>();
            SentimentIntensityAnalyzer analyzer = new SentimentIntensityAnalyzer();

            for (int i = 0; i < input.Length; i++)
            {
                scores.Add(i, analyzer.PolarityScores(input[i]));
            }

            result = new DataTable();
            // The table returned through Create, with these five columns, replaces the one
            // constructed on the line above.
            data.Datatable.Create(new string[] { "doc", "positive", "negative", "neutral", "compound" }, out result);
            foreach (int docId in scores.Keys)
            {
                SentimentAnalysisResults score = scores[docId];
                DataRow newRow = result.NewRow();
                newRow["doc"] = docId;
                // Scores are stored as strings formatted with the current culture, so the decimal
                // separator depends on the machine's settings.
                newRow["positive"] = score.Positive.ToString();
                newRow["negative"] = score.Negative.ToString();
                newRow["neutral"] = score.Neutral.ToString();
                newRow["compound"] = score.Compound.ToString();
                result.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Extracts Pronouns by Frequency</summary>
        /// <param name="docs">a collection of documents</param>
        /// <param name="pronouns">the dependent variable containing pronouns by frequency</param>
        public static void GetPronouns(string[] docs, string language, out string pronouns)
        {
            // Maps each pronoun type to the pronouns listed under it.
            Dictionary<string, string[]> pronounsDict = retrievePronouns(language);
            Dictionary<string, int> frequencies = new Dictionary<string, int>();
            Dictionary<string, string> pronounsType = new Dictionary<string, string>();
            foreach (string doc in docs)
            {
                // The document is lower-cased once so the pronoun lists are matched against
                // lower-case text.
                string tmpValue2 = doc.ToLower();
                foreach (string pronounType in pronounsDict.Keys)
                {
                    foreach (string pronoun in pronounsDict[pronounType])
                    {
                        // The pronoun is inserted into the pattern without escaping and wrapped in
                        // word boundaries, so only whole words are counted.
                        string tmpValue = "\\b" + pronoun + "\\b";
                        MatchCollection matches = Regex.Matches(tmpValue2, tmpValue);
                        if (matches.Count > 0)
                        {
                            // A pronoun listed under more than one type is matched once per
                            // listing; its counts add up, and the type kept is the first one under
                            // which it matched.
                            if (frequencies.ContainsKey(pronoun))
                            {
                                frequencies[pronoun] = frequencies[pronoun] + matches.Count;
                            }
                            else
                            {
                                frequencies[pronoun] = matches.Count;
                                pronounsType[pronoun] = pronounType;
                            }
                        }
                    }
                }
            }
            pronouns = prepareOutputDataset(frequencies, pronounsType);
        }

        /// <summary>
        /// Extracts Pronouns with Context</summary>
        /// <param name="docs">a collection of documents</param>
        /// <param name="pronouns">the dependent variable containing pronouns with context</param>
        public static void GetPronounsContext(string[] docs, string language, out string pronouns)
        {
            Dictionary<string, string[]> pronounsDict = retrievePronouns(language);
            Dictionary<string, string[]> quotations = new Dictionary<string, string[]>();
            Dictionary<string, string> pronounsType = new Dictionary<string, string>();

            foreach (string doc in docs)
            {
                string tmpValue2 = doc.ToLower();
                foreach (string pronounType in pronounsDict.Keys)
                {
                    foreach (string pronoun in pronounsDict[pronounType])
                    {
                        string tmpValue = "\\b" + pronoun + "\\b";
                        // Only presence is checked here; the number of occurrences does not matter
                        // because getQuotations collects the contexts later.
                        Match match = Regex.Match(tmpValue2, tmpValue);
                        if (match.Success)
                        {
                            // The matched text is lower-case, so context keys are lower-case
                            // pronouns.
                            string matched = match.Value;
                            if (!quotations.ContainsKey(matched))
                            {
                                quotations.Add(matched, null);
                                pronounsType[matched] = pronounType;
                            }
                        }
                    }
                }
            }

            // Keys are snapshotted so placeholders can be replaced while iterating.
            foreach (string key in quotations.Keys.ToList())
            {
                string[] arrQuotations = getQuotations(key, docs, language);
                quotations[key] = arrQuotations;
            }

            pronouns = prepareOutputDataset(quotations, pronounsType);
        }

        /// <summary>
        /// Extracts semantic fields using WordNet 3.1</summary>
        /// <param name="input">the input text</param>
        /// <param name="language">the language to process</param>
        /// <param name="ngrams">the collection of unigram weights</param>
        /// <param name="topNumber">the total number of ngrams to consider for synset tagging</param>
        /// <param name="result">a datatable containing results of semantic analysis</param>
        public static void GetSemanticAnalysis(string input, string language, string inputType,
            DataTable ngrams, int topNumber, string resourcesPath, out DataTable result)
        {
            // Converts the single input into documents according to inputType and delegates to the
            // array overload.
            GetSemanticAnalysis(prepareInput(input, inputType), language, ngrams, topNumber, resourcesPath, out result);
        }

        /// <summary>
        /// Extracts semantic fields using WordNet 3.1</summary>
        /// <param name="input">a collection of documents</param>
        /// <param name="language">the language to process</param>
        /// <param name="ngrams">the collection of unigram weights</param>
        /// <param name="topNumber">the total number of ngrams to consider for synset tagging</param>
        /// <param name="result">a datatable containing results of semantic analysis</param>
        public static void GetSemanticAnalysis(string[] input, string language, DataTable ngrams, int topNumber,
            string resourcesPath, out DataTable result)
        {
            DataTable synsets;
            // Chooses synsets for up to topNumber n-grams taken from the ngrams table.
            GetWordNetSynsets(input, language, ngrams, topNumber, resourcesPath, out synsets);

            Dictionary<string, string> ngramToSynset = new Dictionary<string, string>();
            foreach (DataRow row in synsets.Rows)
            {
                // Add throws if the synset table holds the same ngram twice, so each ngram is
                // expected to appear once.
                ngramToSynset.Add(row["ngram"].ToString(), row["synset"].ToString());
            }

            Dictionary<string, string> groups = null;
            Dictionary<string, string> concepts = null;
            Dictionary<string, string> sentiments = null;
            Dictionary<string, string> emotions = null;
            // The four lookups only read the shared map and each writes its own captured variable;
            // Parallel.Invoke returns only after all finish, so all four are assigned before they
            // are read below.
            Parallel.Invoke(
                () => { GetWordNetGroups(ngramToSynset, resourcesPath, out groups); },
                () => { GetSumoConcepts(ngramToSynset, resourcesPath, out concepts); },
                () => { GetSentiments(ngramToSynset, language, resourcesPath, out sentiments); },
                () => { GetEmotions(ngramToSynset, resourcesPath, out emotions); }
                );
            // Runs only after both emotions and sentiments exist, because the emotion labels are
            // filtered against the sentiment labels.
            emotions = filterEmotions(emotions, sentiments);

            result = new DataTable();
            data.Datatable.Create(new string[] { "ngram", "score", "synset", "group", "concept", "sentiment", "emotion" }, out result);
            foreach (DataRow row in synsets.Rows)
            {
                string ngram = row["ngram"].ToString();
                DataRow newRow = result.NewRow();
                newRow["ngram"] = ngram;
                newRow["score"] = row["score"].ToString();
                newRow["synset"] = row["synset"].ToString();
                // Each indexer throws KeyNotFoundException if a lookup omitted this ngram.
                newRow["group"] = groups[ngram];
                newRow["concept"] = concepts[ngram];
                newRow["sentiment"] = sentiments[ngram];
                newRow["emotion"] = emotions[ngram];
                result.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Maps ngram and synsets to SentiWordNet 3.0 and sentiment datasets</summary>
        /// <param name="ngrams">the Dictionary containing ngram-synset pairings</param>
        /// <param name="language">the language code in three letters</param>
        /// <param name="result">the Dictionary storing ngrams and their sentiments</param>
        public static void GetSentiments(Dictionary<string, string> ngrams, string language, string resourcesPath,
            out Dictionary<string, string> result)
        {
            DataTable sentiments = null;
            DataTable sentiWN = null;
            // Both tables are loaded concurrently: the language-specific word polarity list and
            // the synset score table. Paths use backslash separators.
            Parallel.Invoke(
                () => { Files.ReadDataTable(resourcesPath + @"\datasets\sentiment\" + language + ".csv", out sentiments); },
                () => { Files.ReadDataTable(resourcesPath + @"\datasets\sentiwordnet\sentiment.csv", out sentiWN); }
                );

            result = new Dictionary<string, string>();

            foreach (string ngram in ngrams.Keys.ToList())
            {
                string sentiment = "neutral";
                string synset = ngrams[ngram];

                // Single quotes are doubled to escape the DataTable filter literal, and a null
                // synset becomes an empty string instead of breaking the expression.
                DataRow[] rows = sentiWN.Select("synset = '" + (synset ?? "").Replace("'", "''") + "'");

                if (rows.Length > 0)
                {
                    // Only the first matching row is used if the synset is listed more than once.
                    double pos = Convert.ToDouble(rows[0]["pos"]);
                    double neg = Convert.ToDouble(rows[0]["neg"]);

                    // A label needs a score of at least 0.375 and a strict lead over the other
                    // polarity: pos 0.5 with neg 0.125 is positive, pos 0.375 with neg 0.375 is
                    // neutral, and pos 0.25 is neutral whatever neg is below it.
                    if (pos >= 0.375 && pos > neg)
                    {
                        sentiment = "positive";
                    }
                    else if (neg >= 0.375 && neg > pos)
                    {
                        sentiment = "negative";
                    }
                }

                // A synset-level label survives only if the word itself is listed with the same
                // polarity, "p" or "n", in the language file; otherwise it falls back to neutral.
                if (sentiment != "neutral")
                {
                    string polarity = "n";
                    if (sentiment == "positive")
                    {
                        polarity = "p";
                    }
                    rows = sentiments.Select("word = '" + ngram.Replace("'", "''") + "' and polarity = '" + polarity + "'");
                    if (rows.Length == 0)
                    {
                        sentiment = "neutral";
                    }
                }

                // Every input ngram gets an entry, neutral included, so the result has the same
                // keys as the input.
                result.Add(ngram, sentiment);
            }
        }

        /// <summary>
        /// Extracts Sentiments with Context</summary>
        /// <param name="docs">a collection of documents</param>
        /// <param name="posTaggedDocs">a collection of annotated documents containing PoS information</param>
        /// <param name="ngrams">the Dictionary containing ngram-synset pairings</param>
        /// <param name="sentiments">the dependent variable containing sentiments with context</param>
        public static void GetSentimentsContext(string[] docs, List<string> posTaggedDocs, Dictionary<string, string> ngrams,
            string language, string resourcesPath, out string sentiments)
        {
            Dictionary<string, string> result;
            GetSentiments(ngrams, language, resourcesPath, out result);
            List<string> neutralWords = new List<string>();
            List<string> nonNeutralWords = new List<string>();
            // Keys are collected first and changed afterwards, because removing entries while
            // enumerating a dictionary throws.
            foreach (KeyValuePair<string, string> entry in result)
            {
                if (entry.Value == "neutral")
                {
                    neutralWords.Add(entry.Key);
                }
                else
                {
                    nonNeutralWords.Add(entry.Key);
                }
            }
            foreach (string word in neutralWords)
            {
                result.Remove(word);
            }
            foreach (string word in nonNeutralWords)
            {
                // Produces labels "sentiment-positive" and "sentiment-negative" for the marker
                // output.
                result[word] = "sentiment-" + result[word];
            }

            // Finds the labelled words in the documents using their POS-tagged counterparts and
            // builds the context output.
            sentiments = getSynsetBasedMarkers(result, docs, posTaggedDocs, language);
        }

        /// <summary>
        /// Maps ngram and synsets to SUMO Concepts</summary>
        /// <param name="ngrams">the Dictionary containing ngram-synset pairings</param>
        /// <param name="result">the Dictionary storing ngrams and their concepts</param>
        public static void GetSumoConcepts(Dictionary<string, string> ngrams, string resourcesPath,
            out Dictionary<string, string> result)
        {
            DataTable sumoMappings;
            Files.ReadDataTable(resourcesPath + @"\datasets\sumo\mappings.csv", out sumoMappings);
            result = new Dictionary<string, string>();

            foreach (string ngram in ngrams.Keys.ToList())
            {
                // "-" marks an ngram with no SUMO mapping; GetSynsetDatasets skips this value when
                // writing its concept rows.
                string concept = "-";
                string synsetOffset = ngrams[ngram];
                DataRow[] rows = sumoMappings.Select("synset = '" + (synsetOffset ?? "").Replace("'", "''") + "'");
                if (rows.Length > 0)
                {
                    // Only the first mapping row is used when a synset has several.
                    concept = rows[0]["sumo"].ToString();
                }
                result.Add(ngram, concept);
            }
        }

        /// <summary>
        /// Extracts synset-based datasets using WordNet 3.1</summary>
        /// <param name="docs">a collection of documents</param>
        /// <param name="groups">the string containing WordNet 3.1 Lexicographer Top-level Groups</param>
        /// <param name="concepts">the string containing Sumo Concepts</param>
        /// <param name="sentiments">the string containing sentiments</param>
        /// <param name="emotions">the string containing emotions</param>
        public static void GetSynsetDatasets(string[] docs, string language, string resourcesPath, out string groups,
            out string concepts, out string sentiments, out string emotions)
        {
            // Path of the language's functional word list, passed on to n-gram extraction.
            string functionalWords = resourcesPath + @"others\words\" + language + "_functional.txt";

            Dictionary<int, Dictionary<string, double>> ngrams;
            // Extracts unigrams from the documents, also passing the functional word list.
            GetNgrams(docs, language, "unigram", functionalWords, null, resourcesPath, out ngrams);
            Dictionary<string, double> freqs;
            // Raw unigram frequencies with a threshold of 1.
            GetNgramWeights(ngrams, language, "unigram", "frequency", 1, resourcesPath, out freqs);
            // This local variable named data hides the RENRENIA.data namespace, which is why the
            // next line uses the fully qualified Datatable name.
            DataTable data;
            RENRENIA.data.Datatable.Create(new string[] { "ngram", "score" }, out data);
            foreach (string ngram in freqs.Keys)
            {
                DataRow row = data.NewRow();
                row["ngram"] = ngram;
                row["score"] = freqs[ngram];
                data.Rows.Add(row);
            }

            // Defaults so that, when no unigrams are found, all four outputs are empty strings
            // rather than unassigned.
            groups = "";
            concepts = "";
            sentiments = "";
            emotions = "";

            if (data.Rows.Count > 0)
            {
                DataTable synsets;
                // Synset tagging is limited to the top 500 n-grams.
                GetWordNetSynsets(docs, language, data, 500, resourcesPath, out synsets);

                Dictionary<string, string> ngramToSynset = new Dictionary<string, string>();
                foreach (DataRow row in synsets.Rows)
                {
                    ngramToSynset.Add(row["ngram"].ToString(), row["synset"].ToString());
                }

                // These empty instances are replaced by the out parameters of the parallel calls.
                Dictionary<string, string> Groups = new Dictionary<string, string>();
                Dictionary<string, string> Concepts = new Dictionary<string, string>();
                Dictionary<string, string> Sentiments = new Dictionary<string, string>();
                Dictionary<string, string> Emotions = new Dictionary<string, string>();

                Parallel.Invoke(
                    () => { GetWordNetGroups(ngramToSynset, resourcesPath, out Groups); },
                    () => { GetSumoConcepts(ngramToSynset, resourcesPath, out Concepts); },
                    () => { GetSentiments(ngramToSynset, language, resourcesPath, out Sentiments); },
                    () => { GetEmotions(ngramToSynset, resourcesPath, out Emotions); }
                    );
                Emotions = filterEmotions(Emotions, Sentiments);

                StringBuilder gs = new StringBuilder();
                StringBuilder cs = new StringBuilder();
                StringBuilder ss = new StringBuilder();
                StringBuilder es = new StringBuilder();
                foreach (DataRow row in synsets.Rows)
                {
                    string ngram = row["ngram"].ToString();
                    string score = row["score"].ToString();
                    string group = Groups[ngram];
                    // Splits SUMO names at inner capitals and lower-cases them, e.g.
                    // "PhysicalSystem" becomes "physical system"; the lookbehind prevents a space
                    // before the first letter, and "-" stays "-".
                    string concept = Regex.Replace(Concepts[ngram], "(?<!^)([A-Z])", " $1").ToLower();
                    string sentiment = Sentiments[ngram];
                    string emotion = Emotions[ngram];
                    // Each output keeps only informative rows: groups and concepts skip "-",
                    // sentiments and emotions skip "neutral".
                    if (group != "-")
                    {
                        gs.AppendLine(ngram + "\t" + group + "\t" + score);
                    }
                    if (concept != "-")
                    {
                        cs.AppendLine(ngram + "\t" + concept + "\t" + score);
                    }
                    if (sentiment != "neutral")
                    {
                        ss.AppendLine(ngram + "\t" + sentiment + "\t" + score);
                    }
                    if (emotion != "neutral")
                    {
                        es.AppendLine(ngram + "\t" + emotion + "\t" + score);
                    }
                }
                // Trim drops the final line break; the header is added only when rows exist, so an
                // empty output stays an empty string.
                groups = gs.ToString().Trim();
                if (groups.Length > 0)
                {
                    groups = "marker\ttype\tfrequency" + Environment.NewLine + groups;
                }
                concepts = cs.ToString().Trim();
                if (concepts.Length > 0)
                {
                    concepts = "marker\ttype\tfrequency" + Environment.NewLine + concepts;
                }
                sentiments = ss.ToString().Trim();
                if (sentiments.Length > 0)
                {
                    sentiments = "marker\ttype\tfrequency" + Environment.NewLine + sentiments;
                }
                emotions = es.ToString().Trim();
                if (emotions.Length > 0)
                {
                    emotions = "marker\ttype\tfrequency" + Environment.NewLine + emotions;
                }
            }
        }

        /// <summary>
        /// Extracts Tense by Frequency</summary>
        /// <param name="posTaggedDocs">a collection of annotated documents containing PoS information</param>
        /// <param name="tense">the dependent variable containing Tense by Frequency</param>
        public static void GetTense(List<string> posTaggedDocs, string language, out string tense)
        {
            // Maps each key to a pattern; each pair is applied to every tagged document.
            Dictionary<string, string> patterns = retrieveTense(language);

            Dictionary<string, int> frequencies = new Dictionary<string, int>();
            Dictionary<string, string> tenseType = new Dictionary<string, string>();
            foreach (string posTag in posTaggedDocs)
            {
                List<MatchSpan> matches = new List<MatchSpan>();
                // Per-document map from matched text to its tense type, returned together with the
                // spans by extractTenseMatches.
                Dictionary<string, string> tensePatterns = new Dictionary<string, string>();
                foreach (string key in patterns.Keys)
                {
                    var extracted = extractTenseMatches(posTag, key, patterns[key], matches, tensePatterns);
                    matches = extracted.Item1;
                    tensePatterns = extracted.Item2;
                }
                // Remove overlapping spans (Tense)
                matches = removeOverlappingMatch(posTag, matches);

                foreach (MatchSpan match in matches)
                {
                    string value = match.Value.Trim();
                    if (frequencies.ContainsKey(value))
                    {
                        frequencies[value]++;
                    }
                    else
                    {
                        frequencies[value] = 1;
                        // The type is recorded once, from the document where the form first
                        // appears.
                        tenseType[value] = tensePatterns[value];
                    }
                }
            }

            Dictionary<string, int> newFrequencies = new Dictionary<string, int>(frequencies.Count);
            Dictionary<string, string> newTenseType = new Dictionary<string, string>(tenseType.Count);

            // Forms are copied into an array so the lemmatizer's output can be paired with them by
            // index.
            string[] toMapVerbs = new string[frequencies.Count];
            int k = 0;
            foreach (KeyValuePair<string, int> entry in frequencies)
            {
                toMapVerbs[k] = entry.Key;
                k++;
            }

            string[] lemmatized;
            // Lemmatises the matched forms with the tagged documents, which are also passed in.
            LemmatizeWords(toMapVerbs, posTaggedDocs, out lemmatized);
            for (int i = 0; i < toMapVerbs.Length; i++)
            {
                string lemma = lemmatized[i];
                // An empty lemma falls back to the matched form, so no entry is lost.
                if (lemma.Length == 0)
                {
                    lemma = toMapVerbs[i];
                }
                var value = frequencies[toMapVerbs[i]];
                int returnedFreq;
                // Forms sharing a lemma are merged: if two forms with counts 2 and 3 both map to
                // the same lemma, it ends with 5, keeping the type of the first form processed.
                if (newFrequencies.TryGetValue(lemma, out returnedFreq))
                {
                    newFrequencies[lemma] = returnedFreq + value;
                }
                else
                {
                    newFrequencies.Add(lemma, value);
                    newTenseType.Add(lemma, tenseType[toMapVerbs[i]]);
                }
            }

            tense = prepareOutputDataset(newFrequencies, newTenseType);
        }

        /// <summary>
        /// Extracts Tense with Context</summary>
        /// <param name="docs">a collection of documents</param>
        /// <param name="posTaggedDocs">a collection of POS tagged documents</param>
        /// <param name="tense">the dependent variable containing Tense with context</param>
        public static void GetTenseContext(string[] docs, List<string> posTaggedDocs, string language, out string tense)
        {
            Dictionary<string, string> patterns = retrieveTense(language);

            Dictionary<string, List<string>> quotations = new Dictionary<string, List<string>>();
            Dictionary<string, string> tenseType = new Dictionary<string, string>();
            // Iterates the tagged documents and reads docs by the same index, so docs must have at
            // least as many entries and be in the same order.
            int docsCount = posTaggedDocs.Count;
            for (int iDoc = 0; iDoc < docsCount; iDoc++)
            {
                string posTag = posTaggedDocs[iDoc];
                string doc = docs[iDoc];
                List<MatchSpan> matches = new List<MatchSpan>();
                foreach (KeyValuePair<string, string> entry in patterns)
                {
                    string key = entry.Key;
                    string value = entry.Value;
                    // Unlike GetTense, one tense-type map is shared across all documents, so the
                    // type found for a form in an earlier document is carried forward.
                    var extracted = extractTenseMatches(posTag, key, value, matches, tenseType);
                    matches = extracted.Item1;
                    tenseType = extracted.Item2;
                }
                // Remove overlapping spans (Tense)
                matches = removeOverlappingMatch(posTag, matches);

                // This overload adds context for this document's spans into the running quotations
                // map and returns it.
                quotations = getQuotations(matches, doc, language, quotations);
            }

            // Copy the content (List<string>) to the output array
            Dictionary<string, string[]> newQuotations = new Dictionary<string, string[]>(quotations.Count);
            // Converts the accumulated lists to arrays in the shape prepareOutputDataset takes.
            foreach (KeyValuePair<string, List<string>> entry in quotations)
            {
                newQuotations[entry.Key] = entry.Value.ToArray();
            }

            tense = prepareOutputDataset(newQuotations, tenseType);
        }
        
        /// <summary>
        /// Extracts Type-Token Ratio</summary>
        /// <param name="input">the input text</param>
        /// <param name="lemmatize">should the text be lemmatized?</param>
        /// <param name="scores">the independent variable with scores per segment</param>
        /// <param name="score">the overall TTR score per text</param>
        public static void GetTypeTokenRatio(string[] input, string language, bool lemmatize, string resourcesPath,
            out double[] scores, out double score)
        {
            // Delegates to the shared ratio routine with the "TTR" measure.
            getTypeTokenRatio(input, language, lemmatize, "TTR", resourcesPath, out scores, out score);
        }

        /// <summary>
        /// Labels character stream as verbal processes with context</summary>
        /// <param name="ngrams">a Dictionary of ngrams and their synsets</param>
        /// <param name="groups">the WordNet Top-level Group Labels</param>
        public static void GetVerbProcessesContext(string[] docs, List<string> posTaggedDocs, 
            Dictionary<string, string> ngrams, string language, string resourcesPath, out string groups)
        {
            Dictionary<string, string> result;
            // Maps each ngram's synset to its top-level group label.
            GetWordNetGroups(ngrams, resourcesPath, out result);
            groups = getSynsetBasedMarkers(result, docs, posTaggedDocs, language);

            // Process for main processes or subprocesses only
            string[] splitText = groups.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            List<string> newGroups = new List<string>();
            // Rows are tab-separated; the first row is the header and is kept unchanged.
            for (int i = 0; i < splitText.Length; i++)
            {
                string group = splitText[i];
                if (i == 0)
                {
                    newGroups.Add(group);
                    continue;
                }

                // Each data row is expected to hold at least four tab-separated fields.
                string[] values = group.Split(new[] { "\t" }, StringSplitOptions.None);
                string type = values[1];

                // Keeps only rows whose type contains a hyphen and is not just "-", relabelling
                // them with a "process-" prefix; a type like "a-b" becomes "process-a-b", while a
                // type without a hyphen is dropped.
                if (type != "-" && type.Contains("-"))
                {
                    newGroups.Add(values[0] + "\tprocess-" + values[1] + "\t" + values[2] + "\t" + values[3]);
                }
            }
            // When the marker output is empty, the split yields one empty header entry, so the
            // result stays an empty string.
            groups = string.Join(Environment.NewLine, newGroups);
        }
        
        /// <summary>
        /// Extracts Active and Passive Voice</summary>
        /// <param name="posTaggedDocs">a collection of POS-tagged documents</param>
        /// <param name="voice">the dependent variable containing Active and Passive Voice information</param>
        public static void GetVoice(List<string> posTaggedDocs, string language, out string voice)
        {
            Dictionary<string, string> voicePatterns = new Dictionary<string, string>();
            // Patterns exist only for "eng" and "spa"; any other language finds no matches and
            // yields an empty result.
            if (language == "eng")
            {
                // Tokens have the form word/lemma/tag. The pattern captures the lemma "be" and the
                // participle's surface word after optional adverbs, e.g. "was/be/VBD
                // quickly/quickly/RB eaten/eat/VBN" gives the structure "be eaten".
                voicePatterns.Add("voice-passive",
                    @"\b[^/\s]+/(be)/VB[ZPDN]?(?:\s[^/\s]+/[^/\s]+/RB)*\s([^/\s]+)/[^/\s]+/VBN\b");
            }
            else if (language == "spa")
            {
                // Captures the lemma "ser" with a tag starting "vs" and the surface word of a
                // following "vmp" participle, allowing at most one adverb between them.
                voicePatterns.Add("voice-passive",
                    @"\b\p{L}+/(ser)/vs\w{5}(?:\s\p{L}+/\p{L}+/RB)?\s(\p{L}+)/\p{L}+/vmp\w{4}\b");
                // Captures "se" followed by a pronoun-tagged token, then the lemma of the next
                // verb, e.g. "se/se/p0300000 venden/vender/vmip3p0" gives "se vender".
                voicePatterns.Add("voice-passive_refleja",
                    @"\b(se)/\p{L}+/p\w+\s\p{L}+/(\p{L}+)/v\w{6}\b");
            }

            Dictionary<string, int> structureFrequencies = new Dictionary<string, int>();
            Dictionary<string, string> structureType = new Dictionary<string, string>();
            foreach (string posTag in posTaggedDocs)
            {
                string tmpValue2 = posTag;
                if (language == "eng")
                {
                    // Deletes a token tagged "/_/_" when it is directly followed by a form of "be"
                    // and then "n't/not/RB"; the lookahead leaves those two tokens in place.
                    tmpValue2 = Regex.Replace(posTag,
                    @"\b[^/\s]+/_/_\s(?=[^/\s]+/(be)/VB[ZPDN]?\sn't/not/RB)", "").Trim();
                }

                foreach (string voicePattern in voicePatterns.Keys)
                {
                    // A compiled regex is rebuilt for every document and pattern, so its
                    // construction cost is paid repeatedly.
                    Regex rx = new Regex(voicePatterns[voicePattern], RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    foreach (Match match in rx.Matches(tmpValue2))
                    {
                        // Group 0, the whole match, is skipped; the successful capture groups are
                        // joined with spaces to form the structure key.
                        string structure = string.Join(" ", match.Groups.Cast<Group>().Skip(1).Where(g => g.Success).Select(g => g.Value));
                        // Lower-casing merges variants differing only in case, since the patterns
                        // match case-insensitively.
                        structure = structure.ToLower();
                        if (structureFrequencies.ContainsKey(structure))
                        {
                            structureFrequencies[structure]++;
                        }
                        else
                        {
                            structureFrequencies[structure] = 1;
                            // The voice type is recorded from the first pattern that produced the
                            // structure.
                            structureType[structure] = voicePattern;
                        }
                    }
                }
            }
            voice = prepareOutputDataset(structureFrequencies, structureType);
        }
    }
}
