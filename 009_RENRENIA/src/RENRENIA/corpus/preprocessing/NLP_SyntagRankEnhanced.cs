/*
 * Assigns each content word of a text one WordNet-style synset id and returns the choices as
 * tab-separated rows. Disambiguate splits the text into sentences and tags each through
 * NLP.TagUPOS. Tagged rows become candidate words by mapping universal POS tags to WordNet letters
 * and looking up the lemma-plus-POS key in the shared SyntagRankDataContext. For every word with
 * several candidates, a personalized PageRank is seeded only from the other words' candidates. Its
 * per-candidate share is blended with a softmax over dot products against an ISF-weighted centroid
 * of neighbour embeddings. The context also supplies unit-length embeddings
 * (LoadLessLexEmbeddings), lemma frequencies and the weighted graph, and the UDPipe wrapper and
 * CoNLL-U parser are defined alongside.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using static RENRENIA.corpus.preprocessing.NLP.UPosTagging;

namespace RENRENIA.corpus.preprocessing
{
    public partial class NLP
    {
        public partial class SyntagRankDataContext
        {
            /// <summary>
            /// Loads dense synset embeddings from a whitespace-separated file and L2-normalizes them.
            /// Assumes format: optional first line "<count> <dim>", followed by "<id> <val1> <val2> ... <val_dim>".
            /// </summary>
            private static void LoadLessLexEmbeddings(SyntagRankDataContext context, string path)
            {
                // The flag covers only the first non-blank line, and a two-token line in that
                // position is taken as a "<count> <dim>" header and skipped.
                var isFirstLine = true;
                foreach (var line in File.ReadLines(path))
                {
                    if (string.IsNullOrWhiteSpace(line)) continue;
                    var parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                    // Skip header line if it contains count and dim (e.g., "59074 100")
                    if (isFirstLine && parts.Length == 2)
                    {
                        isFirstLine = false;
                        continue;
                    }

                    // Header detection ends here, so any later two-token line is read as an id
                    // plus a one-value vector.
                    isFirstLine = false;
                    if (parts.Length < 2) continue;

                    int targetId;
                    // Invariant culture makes '.' the decimal separator on every locale. Lines
                    // whose first token is not an integer are dropped without notice.
                    if (int.TryParse(parts[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out targetId))
                    {
                        // The vector length is the token count minus the id, and it is not checked
                        // against the header, so vectors of different lengths can sit in the
                        // dictionary together.
                        var vector = new float[parts.Length - 1];
                        var success = true;
                        for (var i = 1; i < parts.Length; i++)
                        {
                            if (!float.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out vector[i - 1]))
                            {
                                success = false;
                                break;
                            }
                        }

                        // One unparsable component discards the whole line. A repeated id
                        // overwrites the earlier vector because the indexer assigns rather than
                        // adds.
                        if (success)
                        {
                            // Stored vectors are unit length, so their dot product with the unit
                            // centroid in SelectBestSynset is a cosine similarity.
                            NormalizeUnitVector(vector);
                            context.SynsetEmbeddings[targetId] = vector;
                        }
                    }
                }
            }

            /// <summary>
            /// Scales the array in place to length 1. A null or all-zero vector is left as is.
            /// Example: [3, 4] gives sum 25 and scale 0.2, so the result is [0.6, 0.8].
            /// </summary>
            public static void NormalizeUnitVector(float[] vec)
            {
                if (vec == null) return;
                float sum = 0;
                for (var i = 0; i < vec.Length; i++) sum += vec[i] * vec[i];
                if (sum <= 0) return;
                var scale = 1f / (float)Math.Sqrt(sum);
                for (var i = 0; i < vec.Length; i++) vec[i] *= scale;
            }

            public static string CreateLemmaPosKey(string lemma, string wordNetPos)
            {
                // Joins the trimmed, lowercased lemma and POS with the U+001F unit separator, so a
                // lemma containing spaces cannot run into the POS part. Example: (" Bank ", "N")
                // gives "bank" + U+001F + "n". A null argument throws NullReferenceException at
                // Trim.
                return lemma.Trim().ToLowerInvariant() + "\u001F" + wordNetPos.Trim().ToLowerInvariant();
            }

            /// <summary>
            /// Represents a weighted edge in the graph.
            /// </summary>
            public class GraphEdge
            {
                /// <summary>
                /// Target is the synset id the edge points to. Weight only matters relative to the
                /// sum of the source's outgoing weights inside the local subgraph built for each
                /// PPR run.
                /// </summary>
                public int Target { get; private set; }
                public float Weight { get; private set; }

                public GraphEdge(int target, float weight)
                {
                    Target = target;
                    Weight = weight;
                }
            }
        }

        /// <summary>
        /// Enhances SyntagRank WSD using monolingual, or exclusively WordNet-based PageRank (PPR) graph traversals and partial LessLex embedding centroids.
        /// </summary>
        public sealed class SyntagRankEnhanced
        {
            /// <summary>
            /// Each iteration moves 85% of the rank along edges and teleports the rest back to the
            /// seed distribution. The loop stops when no node changes by 0.0001 or more, or after
            /// 200 iterations.
            /// </summary>
            private const double PprDamping = 0.85;
            private const double PprTolerance = 0.0001;
            private const int PprMaxIterations = 200;

            /// <summary>
            /// Represents the multi-signal metrics of a candidate synset.
            /// </summary>
            public class CandidateMetrics
            {
                /// <summary>
                /// PprNorm is this candidate's share of the PPR mass over all of the target's
                /// candidates. LessLexNorm is the softmax of LessLexRawSim across the same set, and
                /// FinalScore blends the two.
                /// </summary>
                public int SynsetId { get; set; }
                public double PprRaw { get; set; }
                public double PprNorm { get; set; }
                public float LessLexRawSim { get; set; }
                public float LessLexNorm { get; set; }
                public double FinalScore { get; set; }
                public bool IsGraphIsolated { get; set; }
                public bool HasDirectSyntagmaticEdge { get; set; }
            }

            private readonly SyntagRankDataContext context;

            public SyntagRankEnhanced(SyntagRankDataContext dataContext)
            {
                // A null context is rejected with ArgumentException carrying the parameter name as
                // its message.
                if (dataContext == null)
                    throw new ArgumentException("dataContext");
                context = dataContext;
            }

            /// <summary>
            /// Blank text returns only the header, without a trailing newline. Otherwise every
            /// emitted row ends with a newline. Words with no mapped POS or no candidates produce
            /// no row.
            /// </summary>
            public string Disambiguate(string text, string language, UdPipeTagger tagger, string resourcesPath, double baseAlpha, double boostedAlpha, int contextWindow, float temperature, int topKCandidatesPerWord)
            {
                if (string.IsNullOrWhiteSpace(text))
                    return "id\ttoken\tlemma\tsynset";
                if (tagger == null)
                    throw new ArgumentException("tagger");

                // Tagging, PPR seeding and context windows all work inside one sentence at a time,
                // so words in other sentences never influence a choice.
                var sentences = SplitSentences(text);
                var allResults = new List<WsdResult>();

                foreach (var sentence in sentences)
                {
                    if (string.IsNullOrWhiteSpace(sentence))
                        continue;

                    allResults.AddRange(DisambiguateSentence(
                        sentence,
                        language,
                        tagger,
                        resourcesPath,
                        baseAlpha, boostedAlpha, contextWindow, temperature, topKCandidatesPerWord));
                }

                var sb = new StringBuilder();
                sb.AppendLine("id\ttoken\tlemma\tsynset");
                var wordIdx = 0;
                // The id counts emitted rows across all sentences, starting at 0. It is not a
                // token position in the text.
                foreach (var res in allResults) sb.Append(wordIdx++).Append('\t').Append(res.Token).Append('\t').Append(res.Lemma).Append('\t').Append(res.SynsetId).AppendLine();

                return sb.ToString();
            }

            private List<WsdResult> DisambiguateSentence(string sentence, string language, UdPipeTagger tagger, string resourcesPath, double baseAlpha, double boostedAlpha, int contextWindow, float temperature, int topKCandidatesPerWord)
            {
                var results = new List<WsdResult>();
                DataTable tagged;

                // NLP.TagUPOS outputs a DataTable directly.
                NLP.TagUPOS(new[] { sentence }, language, true, false, tagger, resourcesPath, out tagged);

                // A null or empty tag table yields no rows for this sentence, and processing moves
                // on to the next one.
                if (tagged == null || tagged.Rows.Count == 0)
                    return results;

                // Only words with a mapped POS and at least one candidate survive. From here on,
                // indices and window distances count candidate words, not raw tokens.
                var sentenceWords = ExtractCandidateWords(tagged);

                if (sentenceWords.Count == 0)
                    return results;

                // Run per-target disambiguation
                for (var targetIndex = 0; targetIndex < sentenceWords.Count; targetIndex++)
                {
                    var targetWord = sentenceWords[targetIndex];
                    var bestSynsetId = SelectBestSynset(
                        targetIndex,
                        sentenceWords,
                        baseAlpha, boostedAlpha, contextWindow, temperature, topKCandidatesPerWord);

                    // SelectBestSynset always returns an element of the non-empty candidate array,
                    // so this check only drops negative ids stored in LemmaToSynsets.
                    if (bestSynsetId >= 0)
                        results.Add(new WsdResult(targetWord.Token, targetWord.Lemma, bestSynsetId));
                }

                return results;
            }

            private List<SentenceWord> ExtractCandidateWords(DataTable tagged)
            {
                var sentenceWords = new List<SentenceWord>();

                foreach (DataRow row in tagged.Rows)
                {
                    // The table must have "word", "lemma" and "pos" columns, or the indexer
                    // throws. Convert.ToString turns DBNull into an empty string, which the next
                    // check skips.
                    var token = Convert.ToString(row["word"]);
                    var lemma = Convert.ToString(row["lemma"]);
                    var upos = Convert.ToString(row["pos"]);

                    if (string.IsNullOrWhiteSpace(lemma))
                        continue;

                    var wordNetPos = MapUPosToWordNetPos(upos);
                    if (string.IsNullOrEmpty(wordNetPos))
                        continue;

                    // The same key is used for both the candidate lookup and the frequency lookup.
                    // The extra lowercasing here is repeated inside CreateLemmaPosKey.
                    var lookupKey = SyntagRankDataContext.CreateLemmaPosKey(lemma.ToLowerInvariant(), wordNetPos);
                    if (!context.LemmaToSynsets.TryGetValue(lookupKey, out var candidates) || candidates == null || candidates.Length == 0)
                        continue;

                    // A lemma missing from the frequency table counts as seen once.
                    if (!context.LemmaFreq.TryGetValue(lookupKey, out var lemmaCount))
                        lemmaCount = 1;

                    // ISF = ln(total / (count + 1)). Example: total 1,000,000 and count 999 give
                    // ln(1000) ≈ 6.91. A count of at least total - 1 makes the log zero or
                    // negative, and the floor raises it to 0.1.
                    var isfWeight = (float)Math.Log(context.TotalCorpusFrequency / (lemmaCount + 1.0));

                    sentenceWords.Add(new SentenceWord
                    {
                        Token = token,
                        Lemma = lemma,
                        UPos = upos,
                        WordNetPos = wordNetPos,
                        Candidates = candidates,
                        IsfWeight = Math.Max(isfWeight, 0.1f) // Floor to ensure non-zero weight
                    });
                }
                return sentenceWords;
            }

            /// <summary>
            /// Builds a node set from every word's candidates plus their one-hop successors and
            /// runs PPR seeded from the non-target words. It then builds a centroid from the window
            /// neighbours' top-ranked candidates and scores each target candidate as a convex blend
            /// of PPR share and embedding softmax.
            /// </summary>
            private int SelectBestSynset(int targetIndex, List<SentenceWord> words, double baseAlpha, double boostedAlpha, int contextWindow, float temperature, int topKCandidatesPerWord)
            {
                var target = words[targetIndex];

                // If only 1 candidate, no need for complex calculation
                if (target.Candidates.Length == 1)
                    return target.Candidates[0];

                // Build expanded graph sub-graph node set for native WordNet PPR propagation
                var localNodes = BuildExpandedGraphNodes(words);

                // Calculate Unbiased PPR Scores (targetExcludedPPR)
                var pprScores = RunTargetExcludedPpr(targetIndex, words, localNodes);

                // Calculate ISF-Weighted Context Centroid Vector Direction
                var centroid = CalculateIsfWeightedCentroid(words, targetIndex, pprScores, contextWindow, topKCandidatesPerWord);

                // Calculate total PPR mass of candidate syn-set group for proportional normalization
                var totalCandidatePpr = target.Candidates.Sum(c => (pprScores.ContainsKey(c) ? pprScores[c] : 0.0));

                // The node set includes the target's own candidates, but they are not seeds, so
                // their rank comes only from edges reaching them unless another word shares the
                // same synset.
                var metricsList = new List<CandidateMetrics>();

                // Gather raw metrics for the whole candidate set
                foreach (var candidate in target.Candidates)
                {
                    var ppr = pprScores.TryGetValue(candidate, out var rawScore) ? rawScore : 0.0;
                    // Example: candidate ranks 0.02 and 0.06 sum to 0.08, giving shares 0.25 and
                    // 0.75. If the total is 0, every share is 0.
                    var pprNorm = totalCandidatePpr > 0 ? (ppr / totalCandidatePpr) : 0.0;

                    // A candidate counts as isolated only when it has no entry in the graph, even
                    // if other nodes have edges pointing to it.
                    var isIsolated = !context.WeightedGraph.ContainsKey(candidate);
                    // The edge test looks at every other word in the sentence, not just the
                    // context window, and follows the candidate's outgoing edges only.
                    var hasEdge = HasSyntagmaticConnectionToContext(candidate, words, targetIndex);

                    var rawSim = 0f;
                    // The similarity stays 0 when there is no centroid or the candidate has no
                    // embedding. That 0 still enters the softmax and may rank above negative
                    // similarities.
                    if (centroid != null && context.SynsetEmbeddings.TryGetValue(candidate, out var candidateEmbedding))
                    {
                        rawSim = DotProduct(candidateEmbedding, centroid);
                    }

                    metricsList.Add(new CandidateMetrics
                    {
                        SynsetId = candidate,
                        PprRaw = ppr,
                        PprNorm = pprNorm,
                        LessLexRawSim = rawSim,
                        IsGraphIsolated = isIsolated,
                        HasDirectSyntagmaticEdge = hasEdge
                    });
                }

                // Normalize Dense Similarities Using Softmax across the current candidate set
                ApplySoftmaxSimilarities(metricsList, temperature);

                // Final Decision Rule Loop
                double maxFinalScore = -1.0;
                // The first candidate is the default and also wins ties.
                var bestSynset = target.Candidates[0];

                foreach (var udMetric in metricsList)
                {
                    // A direct edge gives boostedAlpha. Otherwise an isolated candidate gets 0.05,
                    // and everything else gets baseAlpha. The two conditions cannot both hold,
                    // because a direct edge needs a graph entry.
                    var dynamicAlpha = baseAlpha;

                    if (udMetric.HasDirectSyntagmaticEdge)
                    {
                        dynamicAlpha = boostedAlpha; // Boost PPR when connected directly in graph
                    }
                    else if (udMetric.IsGraphIsolated)
                    {
                        dynamicAlpha = 0.05; // Low graph dependence for isolated candidates
                    }

                    // Calculate final convex combination score
                    if (centroid != null)
                    {
                        // Example: alpha 0.7, PprNorm 0.75 and LessLexNorm 0.4 give 0.525 + 0.12 =
                        // 0.645.
                        udMetric.FinalScore = (dynamicAlpha * udMetric.PprNorm) + ((1.0 - dynamicAlpha) * udMetric.LessLexNorm);
                    }
                    else
                    {
                        // Without a centroid, only graph evidence counts. If all PPR shares are 0,
                        // every score is 0 and the first candidate wins.
                        udMetric.FinalScore = udMetric.PprNorm;
                    }

                    // A later candidate must beat the current best by more than 1e-5, so near-ties
                    // go to the candidate that comes earlier in the array.
                    if (udMetric.FinalScore > maxFinalScore + 1e-5)
                    {
                        maxFinalScore = udMetric.FinalScore;
                        bestSynset = udMetric.SynsetId;
                    }
                }

                return bestSynset;
            }

            /// <summary>
            /// Computes a normalized, ISF-weighted semantic context centroid vector projection from neighboring words, using their locally top-K candidated synsets.
            /// </summary>
            private float[] CalculateIsfWeightedCentroid(List<SentenceWord> words, int targetIndex, Dictionary<int, double> pprScores, int contextWindow, int topKCandidatesPerWord)
            {
                float[] centroid = null;
                // The window is clamped to the sentence. Example: contextWindow 2, target 1 and 6
                // words scan indices 0 to 3, skipping 1. A negative window scans nothing, and the
                // result is null.
                var startIdx = Math.Max(0, targetIndex - contextWindow);
                var endIdx = Math.Min(words.Count - 1, targetIndex + contextWindow);

                for (var i = startIdx; i <= endIdx; i++)
                {
                    if (i == targetIndex) continue;

                    var neighbor = words[i];
                    // Neighbour candidates are ordered by the target-excluded PPR score.
                    // OrderByDescending is stable, so ties keep array order, and a topK of zero or
                    // less takes nothing.
                    var topKCandidates = neighbor.Candidates
                        .OrderByDescending(c => pprScores.TryGetValue(c, out var score)
                                                ? score
                                                : 0.0)
                        .Take(topKCandidatesPerWord);

                    foreach (var neighborSynset in topKCandidates)
                    {
                        if (context.SynsetEmbeddings.TryGetValue(neighborSynset, out var emb))
                        {
                            // The centroid takes its dimension from the first embedding found.
                            if (centroid == null) centroid = new float[emb.Length];
                            // Each embedding is weighted by its word's ISF weight, not by its PPR
                            // score, and one word can contribute up to topK embeddings.
                            for (var j = 0; j < emb.Length; j++)
                                centroid[j] += emb[j] * neighbor.IsfWeight;
                        }
                    }
                }

                // The result is null when no neighbour candidate has an embedding.
                // SelectBestSynset then scores by PPR share alone.
                if (centroid != null)
                    SyntagRankDataContext.NormalizeUnitVector(centroid);
                return centroid;
            }

            /// <summary>
            /// Maps dense raw cosine similarity scores across candidates into softmax probability space.
            /// </summary>
            private void ApplySoftmaxSimilarities(List<CandidateMetrics> metrics, float temperature)
            {
                if (metrics == null || metrics.Count == 0) return;

                // Find Max to prevent exponential overflow
                var maxSim = metrics.Max(m => m.LessLexRawSim);

                double sumExp = 0;
                foreach (var m in metrics)
                {
                    // Subtracting the maximum keeps each exponent at or below 0, so values fall in
                    // (0, 1] and the top candidate gets exactly 1. Temperatures below 0.001,
                    // including zero and negatives, are raised to 0.001. Example: similarities 0.8
                    // and 0.6 at temperature 0.1 give 1 and e^-2 ≈ 0.135, which normalize to about
                    // 0.881 and 0.119.
                    var expVal = Math.Exp((m.LessLexRawSim - maxSim) / Math.Max(temperature, 0.001f));
                    m.LessLexNorm = (float)expVal;
                    sumExp += expVal;
                }

                // Divide by sum of exponentials
                foreach (var m in metrics)
                {
                    // The top candidate contributes exp(0) = 1, so for finite similarities the sum
                    // is at least 1.
                    if (sumExp > 0)
                    {
                        m.LessLexNorm = (float)(m.LessLexNorm / sumExp);
                    }
                    else
                    {
                        m.LessLexNorm = 1f / metrics.Count; // Uniform fallback
                    }
                }
            }

            private bool HasSyntagmaticConnectionToContext(int candidate, List<SentenceWord> words, int targetIndex)
            {
                // A candidate with no graph entry has no outgoing edges and so cannot connect.
                if (!context.WeightedGraph.TryGetValue(candidate, out var edges))
                    return false;

                // The edge targets go into a set so each check against another word's candidate is
                // a hash lookup.
                var neighborsSet = new HashSet<int>(edges.Select(e => e.Target));
                for (var i = 0; i < words.Count; i++)
                {
                    if (i == targetIndex) continue;
                    foreach (var neighborSynset in words[i].Candidates)
                    {
                        if (neighborsSet.Contains(neighborSynset)) return true;
                    }
                }
                return false;
            }

            private HashSet<int> BuildExpandedGraphNodes(List<SentenceWord> words)
            {
                // Seeds are every candidate of every word, the target's included. Only these seeds
                // are expanded, so the set reaches one hop and no further. Edges leading outside
                // the set are ignored by the PPR run.
                var nodes = new HashSet<int>();
                var queue = new List<int>();

                foreach (var w in words)
                {
                    foreach (var c in w.Candidates)
                    {
                        if (nodes.Add(c)) queue.Add(c);
                    }
                }

                // Single step neighbor expansion (Syntagmatic propagation)
                foreach (var node in queue)
                {
                    if (context.WeightedGraph.TryGetValue(node, out var edges))
                    {
                        foreach (var edge in edges) nodes.Add(edge.Target);
                    }
                }

                return nodes;
            }

            /// <summary>
            /// Executes native iterative Pagerank propagation fully natively on the WordNet synset graph, crucially excluding target candidates from seeds.
            /// </summary>
            private Dictionary<int, double> RunTargetExcludedPpr(int targetIndex, List<SentenceWord> words, HashSet<int> localNodes)
            {
                // Build local index list
                var nodeList = localNodes.ToList();
                // Maps synset id to array position. The order follows HashSet enumeration, which
                // has no meaning beyond indexing.
                var index = new Dictionary<int, int>();
                for (var i = 0; i < nodeList.Count; i++)
                    index[nodeList[i]] = i;

                var n = nodeList.Count;
                var seedBase = new double[n];
                double totalSeedMass = 0;

                // Initialize non-target context word seed probability mass proportional to ISF weights
                for (var i = 0; i < words.Count; i++)
                {
                    // Leaving out the target word means its candidates receive no teleport or
                    // dangling mass of their own.
                    if (i == targetIndex) continue;
                    var w = words[i];
                    foreach (var c in w.Candidates)
                    {
                        if (index.TryGetValue(c, out var idx))
                        {
                            // A word adds its weight to each of its candidates. Example: word A
                            // (ISF 2, two candidates) and word B (ISF 1, one candidate) give a
                            // total of 5, so each A candidate gets 0.4 and B's gets 0.2.
                            seedBase[idx] += w.IsfWeight;
                            totalSeedMass += w.IsfWeight;
                        }
                    }
                }

                // Fallback to uniform distribution if all neighbor words were filtered out
                if (totalSeedMass <= 0)
                {
                    // This happens when the target is the only candidate word in the sentence. n
                    // is at least 1 here because the target's candidates are nodes.
                    var uniformValue = 1.0 / n;
                    for (var i = 0; i < seedBase.Length; i++) seedBase[i] = uniformValue;
                }
                else
                {
                    for (var i = 0; i < seedBase.Length; i++) seedBase[i] /= totalSeedMass; // Normalization
                }

                // Pre-compute Out-Weight Sum normalizers (CSC Matrix columns normalization)
                var outWeightSums = new double[n];
                // Only edges whose target is inside the local set are summed, so each node's
                // outgoing shares add up to 1 within the subgraph. Example: in-set weights 2 and 3
                // give shares 0.4 and 0.6, whatever lies outside.
                for (var i = 0; i < n; i++)
                {
                    if (context.WeightedGraph.TryGetValue(nodeList[i], out var edges))
                    {
                        outWeightSums[i] = edges.Where(e => index.ContainsKey(e.Target)).Sum(e => (double)e.Weight);
                    }
                }

                // Power Iteration
                var currentRank = new double[n];
                var nextRank = new double[n];
                // Iteration starts from the seed distribution.
                Array.Copy(seedBase, currentRank, seedBase.Length);

                for (var iter = 0; iter < PprMaxIterations; iter++)
                {
                    Array.Clear(nextRank, 0, nextRank.Length);
                    var danglingMass = 0.0;

                    for (var i = 0; i < n; i++)
                    {
                        // A node with no in-set outgoing weight is dangling. Its rank is held back
                        // and handed out through the seed distribution below.
                        if (outWeightSums[i] <= 0 || !context.WeightedGraph.TryGetValue(nodeList[i], out var edges))
                        {
                            danglingMass += currentRank[i]; // Deadend dangling node
                            continue;
                        }

                        // Sparse Matrix spread to local edges
                        foreach (var edge in edges)
                        {
                            // Edges to nodes outside the subgraph are skipped, matching the sums
                            // computed above.
                            if (index.TryGetValue(edge.Target, out var targetIdx))
                            {
                                var normalizedWeight = edge.Weight / outWeightSums[i];
                                nextRank[targetIdx] += PprDamping * currentRank[i] * normalizedWeight;
                            }
                        }
                    }

                    // Base teleportation and Dangling mass distribution
                    for (var i = 0; i < n; i++)
                    {
                        // next = d·(spread along edges) + (1 − d)·seed + d·dangling·seed. With
                        // positive weights, the total rank stays close to 1 on every iteration.
                        nextRank[i] += (1.0 - PprDamping) * seedBase[i];
                        nextRank[i] += PprDamping * danglingMass * seedBase[i];
                    }
                    // Convergence uses the largest per-node change, which must be measured before
                    // the arrays are swapped.
                    var maxDiff = 0.0;
                    for (var i = 0; i < n; i++)
                    {
                        var diff = Math.Abs(nextRank[i] - currentRank[i]);
                        if (diff > maxDiff) maxDiff = diff;
                    }

                    // Swap vectors and check for tolerance convergence
                    var temp = currentRank;
                    // After the swap, currentRank holds the newest ranks even when the loop stops
                    // by hitting the iteration cap. The old array is cleared and reused as the
                    // next buffer.
                    currentRank = nextRank;
                    nextRank = temp;

                    if (maxDiff < PprTolerance)
                        break;
                }

                // Every local node gets a score, including expansion nodes that belong to no word.
                var scores = new Dictionary<int, double>();
                for (var i = 0; i < n; i++)
                    scores[nodeList[i]] = currentRank[i];

                return scores;
            }

            /// <summary>
            /// Loops over vecA's length. With both vectors unit length, the result is their cosine
            /// similarity.
            /// </summary>
            private static float DotProduct(float[] vecA, float[] vecB)
            {
                var dot = 0f;
                for (var i = 0; i < vecA.Length; i++)
                {
                    dot += vecA[i] * vecB[i];
                }
                return dot;
            }

            /// <summary>
            /// Matching ignores case and surrounding whitespace, and proper nouns count as nouns.
            /// Any other tag returns empty, which drops the word.
            /// </summary>
            private static string MapUPosToWordNetPos(string upos)
            {
                if (string.IsNullOrEmpty(upos)) return string.Empty;
                var pos = upos.Trim().ToLowerInvariant();
                switch (pos)
                {
                    case "noun":
                    case "propn":
                        return "n";
                    case "verb":
                        return "v";
                    case "adj":
                        return "a";
                    case "adv":
                        return "r";
                    default:
                        return string.Empty;
                }
            }

            /// <summary>
            /// Splits after '.', '!' or '?' only when whitespace or the end of text follows.
            /// Example: "Hi! Go.Now" gives "Hi!" and "Go.Now". Trailing text without a terminator
            /// becomes the last sentence.
            /// </summary>
            private static List<string> SplitSentences(string text)
            {
                var result = new List<string>();
                var current = new StringBuilder();
                for (var i = 0; i < text.Length; i++)
                {
                    var c = text[i];
                    current.Append(c);
                    if (c == '.' || c == '!' || c == '?')
                    {
                        if (i + 1 >= text.Length || char.IsWhiteSpace(text[i + 1]))
                        {
                            var sentence = current.ToString().Trim();
                            if (sentence.Length > 0) result.Add(sentence);
                            current.Clear();
                        }
                    }
                }
                var remaining = current.ToString().Trim();
                if (remaining.Length > 0) result.Add(remaining);
                return result;
            }

            private class SentenceWord
            {
                public string Token;
                public string Lemma;
                public string UPos;
                public string WordNetPos;
                /// <summary>
                /// The array is the same instance held in LemmaToSynsets, so changing it here would
                /// change the shared context.
                /// </summary>
                public int[] Candidates;
                /// <summary>
                /// Always at least 0.1. It weights this word's seed mass in PPR and its embeddings
                /// in the centroid.
                /// </summary>
                public float IsfWeight;
            }
            private class WsdResult
            {
                public string Token;
                public string Lemma;
                public int SynsetId;

                public WsdResult(string token, string lemma, int synsetId)
                {
                    Token = token;
                    Lemma = lemma;
                    SynsetId = synsetId;
                }
            }
        }
        public static class UPosTagging
        {
            /// <summary>
            /// Represents a parsed token from a UDPipe CoNLL-U sentence structure.
            /// </summary>
            public class UdToken
            {
                public string ID { get; set; }
                public string Form { get; set; }
                public string Lemma { get; set; }
                public string Upos { get; set; }
                public string Xpos { get; set; }
                public string Feats { get; set; }
            }

            /// <summary>
            /// Parses UDPipe CoNLL-U output blocks containing 10 standard tab-separated columns.
            /// </summary>
            public static class ConlluParser
            {
                /// <summary>
                /// Skips blank and '#' comment lines, lines with fewer than 10 tab-separated
                /// fields, and multiword ranges such as "1-2". Empty-node ids like "8.1" are kept.
                /// Only the first six columns are read.
                /// </summary>
                public static List<UdToken> Parse(string conlluText)
                {
                    var tokens = new List<UdToken>();
                    if (string.IsNullOrWhiteSpace(conlluText)) return tokens;

                    using (var reader = new StringReader(conlluText))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            line = line.Trim();
                            if (string.IsNullOrEmpty(line) || line.StartsWith("#"))
                                continue;

                            var parts = line.Split('\t');
                            if (parts.Length >= 10)
                            {
                                // Skip multiword token ranges
                                if (parts[0].Contains("-")) continue;

                                tokens.Add(new UdToken
                                {
                                    ID = parts[0],
                                    Form = parts[1],
                                    Lemma = parts[2],
                                    Upos = parts[3],
                                    Xpos = parts[4],
                                    Feats = parts[5]
                                });
                            }
                        }
                    }
                    return tokens;
                }
            }

            public class UdPipeTagger : IDisposable
            {
                private Ufal.UDPipe.Model _model;
                private Ufal.UDPipe.Pipeline _pipeline;

                public UdPipeTagger(string modelPath)
                {
                    // The model is loaded once and shared by the pipeline for every call. A null
                    // result means loading failed.
                    _model = Ufal.UDPipe.Model.load(modelPath);
                    if (_model == null)
                        throw new ArgumentException("Could not load UDPipe model from path: " + modelPath);

                    // Pipeline: tokenizer, tagger, no parser, CoNLL-U output
                    _pipeline = new Ufal.UDPipe.Pipeline(_model, "tokenizer", "tagger", "none", "conllu");
                    if (_pipeline == null)
                        throw new ArgumentException("Could not initialize UDPipe processing pipeline.");
                }

                public string ProcessToConllu(string text)
                {
                    // After Dispose the pipeline is null, so this throws ArgumentException.
                    if (_pipeline == null)
                        throw new ArgumentException("Pipeline is not initialized.");

                    using (var err = new Ufal.UDPipe.ProcessingError())
                    {
                        return _pipeline.process(text, err);
                    }
                }

                /// <summary>
                /// The pipeline is released before the model it was built on. Nulling both fields
                /// makes a repeated call, including the one from the finalizer after an explicit
                /// Dispose, do nothing.
                /// </summary>
                public void Dispose()
                {
                    if (_pipeline != null)
                    {
                        _pipeline.Dispose();
                        _pipeline = null;
                    }
                    if (_model != null)
                    {
                        _model.Dispose();
                        _model = null;
                    }
                }

                ~UdPipeTagger()
                {
                    Dispose();
                }
            }
        }
    }
}
