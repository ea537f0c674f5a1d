using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace RENRENIA.corpus.preprocessing
{
    public partial class NLP
    {
        /// <summary>
        /// The data SyntagRank works on: the candidate synsets of each lemma and part of speech, the frequency of the lemmas, the weighted
        /// graph of synsets (SyntagNet syntagmatic relations and WordNet relations) and the LessLex synset embeddings.
        /// </summary>
        public partial class SyntagRankDataContext
        {
            /// <summary>The LessLex embedding of each synset, L2-normalised.</summary>
            public Dictionary<int, float[]> SynsetEmbeddings { get; private set; }

            /// <summary>The candidate synsets (most frequent sense first) of each lemma and WordNet part of speech (see CreateLemmaPosKey).</summary>
            public Dictionary<string, int[]> LemmaToSynsets { get; private set; }

            /// <summary>The frequency of each lemma and WordNet part of speech (see CreateLemmaPosKey).</summary>
            public Dictionary<string, int> LemmaFreq { get; private set; }

            /// <summary>The sum of the frequencies of all the lemmas.</summary>
            public double TotalCorpusFrequency { get; private set; }

            /// <summary>The edges of each synset (undirected: every relation is stored in both directions).</summary>
            public Dictionary<int, List<GraphEdge>> WeightedGraph { get; private set; }

            private SyntagRankDataContext()
            {
                SynsetEmbeddings = new Dictionary<int, float[]>();
                LemmaToSynsets = new Dictionary<string, int[]>();
                LemmaFreq = new Dictionary<string, int>();
                WeightedGraph = new Dictionary<int, List<GraphEdge>>();
            }

            /// <summary>
            /// Loads the data from tab-separated files with a header line.
            /// </summary>
            /// <param name="syntagRelationsCsv">SyntagNet relations: synset1, synset2, weight.</param>
            /// <param name="synsetRelationsCsv">WordNet relations: synset1, synset2, relation (weight 1).</param>
            /// <param name="wordSynsetsCsv">The senses of the lemmas: word (lemma), pos (n, v, a, r), synset; most frequent sense first.</param>
            /// <param name="lemmaFreqCsv">The frequency of the lemmas: lemma, cat, freq.</param>
            /// <param name="lessLexTxt">LessLex embeddings: optional "count dim" line, then "synset v1 ... vd".</param>
            public static SyntagRankDataContext LoadData(string syntagRelationsCsv, string synsetRelationsCsv, string wordSynsetsCsv, string lemmaFreqCsv, string lessLexTxt)
            {
                var context = new SyntagRankDataContext();

                foreach (string[] values in readTable(syntagRelationsCsv))
                {
                    // A missing or unparsable third column gives weight 1, the same weight a
                    // WordNet relation gets.
                    float weight = values.Length > 2 && float.TryParse(values[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float w) ? w : 1f;
                    addEdge(context, values[0], values[1], weight);
                }
                foreach (string[] values in readTable(synsetRelationsCsv))
                {
                    // Both files feed the same graph and nothing merges repeated pairs. A pair
                    // listed in both files gets two edges per direction, one with weight w and one
                    // with weight 1.
                    addEdge(context, values[0], values[1], 1f);
                }

                var senses = new Dictionary<string, List<int>>();
                foreach (string[] values in readTable(wordSynsetsCsv))
                {
                    // Rows with fewer than three columns, or with a synset that is not an integer,
                    // are skipped.
                    if (values.Length < 3 || !int.TryParse(values[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out int synset)) { continue; }
                    string key = CreateLemmaPosKey(values[0], values[1]);
                    if (!senses.TryGetValue(key, out var list)) { senses.Add(key, list = new List<int>()); }
                    // Each synset keeps the position of its first row, so the file order is
                    // preserved and index 0 stays the most frequent sense. Repeated synsets are
                    // dropped.
                    if (!list.Contains(synset)) { list.Add(synset); }
                }
                foreach (var kvp in senses) { context.LemmaToSynsets.Add(kvp.Key, kvp.Value.ToArray()); }

                foreach (string[] values in readTable(lemmaFreqCsv))
                {
                    if (values.Length < 3 || !int.TryParse(values[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out int freq)) { continue; }
                    // The total counts every parsed row, but LemmaFreq keeps only the largest
                    // frequency per key. Rows of 5 and 3 for one key add 8 to the total and store
                    // 5.
                    context.TotalCorpusFrequency += freq;
                    string key = CreateLemmaPosKey(values[0], values[1]);
                    if (!context.LemmaFreq.TryGetValue(key, out int current) || freq > current) { context.LemmaFreq[key] = freq; }
                }

                LoadLessLexEmbeddings(context, lessLexTxt);
                return context;
            }

            private static IEnumerable<string[]> readTable(string path)
            {
                // The file is read lazily, when the result is enumerated. The header line is
                // skipped, blank rows are dropped and cells are trimmed. Rows with fewer than two
                // cells never reach the callers, so values[0] and values[1] always exist.
                return File.ReadLines(path, Encoding.GetEncoding("iso-8859-1")).Skip(1)
                    .Where(line => line.Trim() != "")
                    .Select(line => line.Split('\t').Select(value => value.Trim()).ToArray())
                    .Where(values => values.Length >= 2);
            }

            private static void addEdge(SyntagRankDataContext context, string source, string target, float weight)
            {
                // Ids that are not integers, and self-loops, add no edge.
                if (!int.TryParse(source, NumberStyles.Integer, CultureInfo.InvariantCulture, out int s) ||
                    !int.TryParse(target, NumberStyles.Integer, CultureInfo.InvariantCulture, out int t) || s == t) { return; }
                // Each call appends one entry per direction, so every relation is held twice.
                foreach (var pair in new[] { Tuple.Create(s, t), Tuple.Create(t, s) })
                {
                    if (!context.WeightedGraph.TryGetValue(pair.Item1, out var edges)) { context.WeightedGraph.Add(pair.Item1, edges = new List<GraphEdge>()); }
                    edges.Add(new GraphEdge(pair.Item2, weight));
                }
            }
        }
    }
}
