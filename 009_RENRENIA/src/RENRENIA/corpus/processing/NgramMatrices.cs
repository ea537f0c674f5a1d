/*
 * Turns raw text into weighted n-gram matrices held in DataTables. Each string overload splits the
 * text with prepareInput and forwards to its array overload. The array overload validates the
 * settings, asks NLP.GetNgrams for per-document unigram weights keyed by document number,
 * reweights them in getWeightFromTokens and hands the result to DataMisc for conversion. The
 * document-by-n-gram and n-gram-by-document builders differ only in the flag passed to that
 * conversion. The n-gram-by-n-gram builder first turns the documents into a co-occurrence table in
 * getWeightNgramNgram.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using RENRENIA.corpus.preprocessing;
using RENRENIA.data;

namespace RENRENIA.corpus.processing
{
    public class NgramMatrices
    {
        /// <summary>
        /// inputType single treats the whole text as one document; multiple treats each non-empty
        /// line as a document.
        /// </summary>
        public static void GetDocNgramMatrix(
            string input, string language, string inputType, string valueType,
            string stoplistFile, string startlistFile, string resourcesPath,
            out DataTable matrix)
        {
            matrix = new DataTable();
            GetDocNgramMatrix(prepareInput(input, inputType), language, valueType,
                              stoplistFile, startlistFile, resourcesPath,
                              out matrix);
        }
        public static void GetDocNgramMatrix(
            string[] input, string language, string valueType,
            string stoplistFile, string startlistFile, string resourcesPath,
            out DataTable matrix)
        {
            // Validation runs before NLP.GetNgrams is called, so bad arguments fail before any
            // n-gram extraction.
            checkSettings(input, language, valueType, "GetDocNgramMatrix");

            matrix = new DataTable();

            Dictionary<int, Dictionary<string, double>> corpusNgrams;
            // The n-gram size is fixed to unigram in all three builders.
            NLP.GetNgrams(input, language, "unigram", stoplistFile, startlistFile,
                          resourcesPath,
                          out corpusNgrams);

            // The false flag is the only difference from GetNgramDocMatrix, which passes true.
            DataMisc.ConvertDocNgramMatrixToDataTable(getWeightFromTokens(corpusNgrams, valueType), false, out matrix);
        }
        public static void GetNgramDocMatrix(
            string input, string language, string inputType, string valueType,
            string stoplistFile, string startlistFile, string resourcesPath,
            out DataTable matrix)
        {
            matrix = new DataTable();
            GetNgramDocMatrix(prepareInput(input, inputType), language, valueType,
                              stoplistFile, startlistFile, resourcesPath,
                              out matrix);
        }
        public static void GetNgramDocMatrix(
            string[] input, string language, string valueType,
            string stoplistFile, string startlistFile, string resourcesPath,
            out DataTable matrix)
        {
            checkSettings(input, language, valueType, "GetNgramDocMatrix");

            matrix = new DataTable();

            Dictionary<int, Dictionary<string, double>> corpusNgrams;
            NLP.GetNgrams(input, language, "unigram", stoplistFile, startlistFile,
                               resourcesPath,
                               out corpusNgrams);

            DataMisc.ConvertDocNgramMatrixToDataTable(getWeightFromTokens(corpusNgrams, valueType), true, out matrix);
        }
        public static void GetNgramNgramMatrix(
            string input, string language, string inputType, string valueType,
            string stoplistFile, string startlistFile, string resourcesPath,
            out DataTable matrix)
        {
            matrix = new DataTable();
            GetNgramNgramMatrix(prepareInput(input, inputType), language, valueType,
                              stoplistFile, startlistFile, resourcesPath,
                              out matrix);
        }
        public static void GetNgramNgramMatrix(
            string[] input, string language, string valueType,
            string stoplistFile, string startlistFile, string resourcesPath,
            out DataTable matrix)
        {
            checkSettings(input, language, valueType, "GetNgramNgramMatrix");

            matrix = new DataTable();

            Dictionary<int, Dictionary<string, double>> corpusNgrams;
            NLP.GetNgrams(input, language, "unigram", stoplistFile, startlistFile,
                               resourcesPath,
                               out corpusNgrams);

            // Uses a separate conversion because the data here is keyed by n-gram on both axes
            // rather than by document number.
            DataMisc.ConvertNgramNgramMatrixToDataTable(getWeightNgramNgram(corpusNgrams,
            valueType), out matrix);
        }

        /// <summary>
        /// Checks run in order and the first failure throws ArgumentException: empty input, a
        /// language other than eng or spa, an unknown value type, tf-idf on a single document, then
        /// tf-idf in the n-gram-by-n-gram mode, which accepts only binary and frequency.
        /// </summary>
        private static void checkSettings(string[] input, string language, string valueType, string mode)
        {
            if(input.Length == 0) { throw new ArgumentException("At least one document is required.");  }
            if (language != "eng" && language != "spa") { throw new ArgumentException("Wrong language [eng, spa]"); }
            if (valueType != "binary" && valueType != "frequency" && valueType != "tfidf")
            {
                throw new ArgumentException("Wrong type of ngram [binary, frequency, tfidf]");
            }
            if(input.Length == 1 && valueType == "tfidf")
            {
                throw new ArgumentException("TF-IDF can only be used with a collection of documents.");
            }
            if (mode == "GetNgramNgramMatrix" && valueType == "tfidf")
            {
                throw new ArgumentException("Wrong measure [binary, frequency]");
            }
        }

        /// <summary>
        /// Rewrites the weights in place and returns the same dictionary; frequency matches neither
        /// branch, so the counts from NLP.GetNgrams pass through unchanged.
        /// </summary>
        private static Dictionary<int, Dictionary<string, double>> getWeightFromTokens(
            Dictionary<int, Dictionary<string, double>> corpusNgrams, string measure)
        {
            if (measure == "binary")
            {
                foreach (Dictionary<string, double> corpusNgram in corpusNgrams.Values)
                {
                    // Keys are copied to an array so the loop does not enumerate the dictionary it
                    // writes to; zero or negative weights stay as they are.
                    foreach (string ngram in corpusNgram.Keys.ToArray())
                    {
                        if (corpusNgram[ngram] > 0)
                        {
                            corpusNgram[ngram] = 1;
                        }
                    }
                }
            }
            else if (measure == "tfidf")
            {
                // Number of documents that have each n-gram as a key; a key with a zero weight
                // still counts.
                Dictionary<string, int> IDF = new Dictionary<string, int>();
                int N;

                foreach (Dictionary<string, double> docVector in corpusNgrams.Values)
                {
                    foreach (string ngram in docVector.Keys)
                    {
                        if (IDF.TryGetValue(ngram, out int value))
                        {
                            IDF[ngram] = value + 1;
                        }
                        else
                        {
                            IDF[ngram] = 1;
                        }
                    }
                }

                N = corpusNgrams.Count;
                foreach (Dictionary<string, double> docVector in corpusNgrams.Values)
                {
                    double length = 0;
                    string[] ngrams = docVector.Keys.ToArray();

                    foreach (string ngram in ngrams)
                    {
                        // Smoothed idf, log2(N/df) + 1, so an n-gram found in every document keeps
                        // weight 1 rather than 0. Example: N=4 and df=2 give 2, and a count of 3
                        // becomes 6. N is cast to double so the ratio is not truncated by integer
                        // division.
                        double idf = Math.Log((double)N / IDF[ngram], 2) + 1;
                        double idf_tf = docVector[ngram] * idf;
                        docVector[ngram] = idf_tf;
                        length += idf_tf * idf_tf;
                    }

                    // Each document vector is scaled to unit Euclidean length and then rounded to
                    // five decimals.
                    double factor = 1.0d / Math.Sqrt(length);
                    foreach (string ngram in ngrams)
                    {
                        docVector[ngram] = Math.Round(docVector[ngram] * factor, 5);
                    }
                }
            }

            return corpusNgrams;
        }
        /// <summary>
        /// Builds a square co-occurrence table over the whole vocabulary. Cell [x][y] counts the
        /// documents holding both x and y, or is 1 in binary mode if any document does, so the
        /// diagonal holds each n-gram's document count. The table's size grows with the square of
        /// the vocabulary.
        /// </summary>
        private static Dictionary<string, Dictionary<string, double>> getWeightNgramNgram(Dictionary<int,
                                                                                           Dictionary<string, double>>
                                                                                           corpusNgrams,
                                                                                          string measure)
        {
            Dictionary<int, Dictionary<string, double>> quantification = getWeightFromTokens(corpusNgrams, measure);

            HashSet<string> allValues = new HashSet<string>();
            foreach (Dictionary<string, double> dict in quantification.Values)
            {
                foreach (string value in dict.Keys)
                {
                    allValues.Add(value);
                }
            }

            // Every row is pre-filled with a zero for every n-gram, so later updates can use the
            // indexer directly.
            var emptyNgrams = new Dictionary<string, Dictionary<string, double>>(allValues.Count);
            foreach (var ngram in allValues)
            {
                Dictionary<string, double> empty = new Dictionary<string, double>(allValues.Count);
                foreach (var value in allValues)
                {
                    empty.Add(value, 0);
                }
                emptyNgrams.Add(ngram, empty);
            }

            bool binary = false;
            if (measure == "binary") { binary = true; }

            // Only which keys a document has matters here; each pair within a document, including
            // an n-gram with itself, adds 1 once per document. Example: documents {a,b} and {a}
            // give a-a 2, a-b 1, b-b 1.
            foreach (var corpusNgram in quantification)
            {
                var ngrams = corpusNgram.Value;
                foreach (var ngram in ngrams.Keys)
                {
                    var counters = emptyNgrams[ngram];
                    foreach (var value in ngrams.Keys)
                    {
                        // Binary mode only records that the pair occurred together at least once.
                        if (binary) { counters[value] = 1; }
                        else { counters[value] += 1; }
                    }
                }
            }

            return emptyNgrams;
        }

        /// <summary>
        /// Returns null for any inputType other than single or multiple.
        /// </summary>
        private static string[] prepareInput(string input, string inputType)
        {
            string[] text = null;
            // The CRLF separator is listed before LF so Windows line ends are removed whole; empty
            // lines are dropped and do not become documents.
            if (inputType == "single") { text = new string[] { input }; }
            else if (inputType == "multiple") { text = input.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries); }
            return text;
        }
    }
}
