/*
 * Scores the n-grams of a corpus with eight alternative weighting schemes: cohesion, entropy, raw
 * frequency, RAKE, relevance, TextRank, TF-IDF and weirdness. Each method takes the same input, a
 * map from an int document key to that document's n-gram weights, where multi-word n-grams are
 * single strings with tokens separated by one space. Each method builds its own working
 * dictionaries, drops scores below the threshold and hands the rest to sortNgramWeights. Relevance
 * and weirdness also compare against reference-corpus counts from getFreqFromRefCorpus through a
 * cache that lives only for one call. getNgramTFIDF overwrites the weights inside the input
 * documents, so any method run after it on the same corpus sees TF-IDF values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENRENIA.corpus.preprocessing
{
    public partial class NLP
    {
        /// <summary>
        /// Scores each bigram and trigram by how strongly its words stick together, relative to how
        /// often those words occur overall. It min-max normalizes the scores to 0..1, filters them
        /// and sorts them. Unigrams and n-grams of four or more tokens never appear in the result.
        /// </summary>
        private static Dictionary<string, double> getNgramCohesion(
            Dictionary<int, Dictionary<string, double>> corpusNgrams,
            double threshold)
        {
            // unigramFreq totals every token occurrence: standalone unigram entries plus each
            // token inside a bigram or trigram, all weighted by that entry's frequency. ngramFreq
            // holds only the 2- and 3-token keys.
            var unigramFreq = new System.Collections.Concurrent.ConcurrentDictionary<string, double>();
            var ngramFreq = new System.Collections.Concurrent.ConcurrentDictionary<string, double>();

            // Documents are processed in parallel and can hit the same keys, so the concurrent
            // dictionaries' AddOrUpdate does the summing; its update lambda adds the new frequency
            // to the stored one.
            Parallel.ForEach(corpusNgrams.Values, doc =>
            {
                foreach (var kvp in doc)
                {
                    var ngram = kvp.Key;
                    var freq = kvp.Value;
                    var tokens = ngram.Split(' ');
                    int length = tokens.Length;

                    if (length == 1)
                    {
                        unigramFreq.AddOrUpdate(ngram, freq, (k, v) => v + freq);
                    }
                    else if (length == 2 || length == 3)
                    {
                        // A token repeated inside one n-gram, as in "a a", is added once per
                        // occurrence.
                        ngramFreq.AddOrUpdate(ngram, freq, (k, v) => v + freq);
                        foreach (var t in tokens)
                        {
                            unigramFreq.AddOrUpdate(t, freq, (k, v) => v + freq);
                        }
                    }
                }
            });

            var cohesion = new System.Collections.Concurrent.ConcurrentDictionary<string, double>();

            Parallel.ForEach(ngramFreq, kv =>
            {
                var ngram = kv.Key;
                var freq = kv.Value;
                var tokens = ngram.Split(' ');
                int length = tokens.Length;

                if (length != 2 && length != 3)
                    return;

                // Every token reached here was added to unigramFreq in the first pass, so the
                // lookup finds it, and denom is 0 only when the summed frequencies are 0.
                double denom = 0.0;
                foreach (var t in tokens)
                {
                    if (unigramFreq.TryGetValue(t, out double tf))
                    {
                        denom += tf;
                    }
                }

                if (denom == 0)
                    return;

                // The score is n-gram length times frequency times ln(1 + frequency), divided by
                // the summed token totals. Example: the bigram "a b" with frequency 4, where "a"
                // totals 10 and "b" totals 6, gives 2 * 4 * ln(5) / 16 ≈ 0.805.
                var c = length * freq * (Math.Log(1 + freq) / denom);

                cohesion[ngram] = c;
            });

            if (cohesion.Count == 0)
                return new Dictionary<string, double>();

            var normalized = new Dictionary<string, double>();

            double min = cohesion.Values.Min();
            double max = cohesion.Values.Max();

            // Min-max scaling maps the lowest score to 0 and the highest to 1. The threshold is
            // compared with the unrounded value. When every score is equal, the else branch sets
            // all of them to 1.0 and applies no threshold.
            if (max > min)
            {
                foreach (var kvp in cohesion)
                {
                    double val = (kvp.Value - min) / (max - min);

                    if (val >= threshold)
                        normalized[kvp.Key] = Math.Round(val, 5);
                }
            }
            else
            {
                foreach (var kvp in cohesion)
                {
                    normalized[kvp.Key] = 1.0;
                }
            }

            return sortNgramWeights(normalized);
        }

        /// <summary>
        /// Scores how unevenly an n-gram is spread over the documents. The result is 1 minus its
        /// Shannon entropy across documents, divided by the largest possible entropy, log2 of the
        /// document count.
        /// </summary>
        private static Dictionary<string, double> getNgramEntropy(
            Dictionary<int, Dictionary<string, double>> corpusNgrams,
            double threshold)
        {
            // First pass: total weight of each n-gram over the whole corpus, which the second pass
            // uses as the denominator of each document's share.
            Dictionary<string, double> corpusFreq = new Dictionary<string, double>();

            foreach (var doc in corpusNgrams.Values)
            {
                foreach (var kvp in doc)
                {
                    if (corpusFreq.TryGetValue(kvp.Key, out double freq))
                    {
                        corpusFreq[kvp.Key] = freq + kvp.Value;
                    }
                    else
                    {
                        corpusFreq.Add(kvp.Key, kvp.Value);
                    }
                }
            }

            Dictionary<string, double> entropyAccum = new Dictionary<string, double>(corpusFreq.Count);

            foreach (var doc in corpusNgrams.Values)
            {
                foreach (var kvp in doc)
                {
                    // corpusFreq was built from the same documents, so every key is present here.
                    double totalFreq = corpusFreq[kvp.Key];
                    double prob = kvp.Value / totalFreq;
                    // Each document contributes p * log2(1/p), where p is that document's share of
                    // the n-gram's total. The sum over documents is the entropy in bits.
                    double ent = prob * Math.Log(1.0 / prob, 2.0);

                    if (entropyAccum.TryGetValue(kvp.Key, out double existing))
                    {
                        entropyAccum[kvp.Key] = existing + ent;
                    }
                    else
                    {
                        entropyAccum.Add(kvp.Key, ent);
                    }
                }
            }

            // Example: an n-gram split evenly over 2 of 4 documents has entropy 1. Multiplied by
            // 1/log2(4) = 0.5, it scores 1 - 0.5 = 0.5. An n-gram in a single document has entropy
            // 0 and scores 1. With one document or none, the factor is 0 and every n-gram scores
            // 1.
            double maxTheoreticalNorm = corpusNgrams.Count > 1 ? 1.0 / Math.Log(corpusNgrams.Count, 2.0) : 0.0;

            // Keys are copied to an array so entries can be removed or overwritten while looping.
            foreach (var key in entropyAccum.Keys.ToArray())
            {
                double normalized = 1.0 - (entropyAccum[key] * maxTheoreticalNorm);
                normalized = Math.Round(normalized, 5);

                if (normalized < threshold)
                    entropyAccum.Remove(key);
                else
                    entropyAccum[key] = normalized;
            }

            return sortNgramWeights(entropyAccum);
        }

        /// <summary>
        /// Sums each n-gram's weight over all documents. It keeps totals at or above the threshold,
        /// rounded to 5 decimals.
        /// </summary>
        private static Dictionary<string, double> getNgramFreq(
            Dictionary<int, Dictionary<string, double>> corpusNgrams,
            double threshold)
        {
            Dictionary<string, double> accum = new Dictionary<string, double>();

            foreach (var doc in corpusNgrams.Values)
            {
                foreach (var kvp in doc)
                {
                    if (accum.TryGetValue(kvp.Key, out double freq))
                    {
                        accum[kvp.Key] = freq + kvp.Value;
                    }
                    else
                    {
                        accum.Add(kvp.Key, kvp.Value);
                    }
                }
            }

            foreach (var ngram in new List<string>(accum.Keys))
            {
                double normalized = Math.Round(accum[ngram], 5);

                // The threshold here is compared with absolute summed frequencies, not with a 0..1
                // scale as in most of the other methods.
                if (normalized < threshold)
                    accum.Remove(ngram);
                else
                    accum[ngram] = normalized;
            }

            return sortNgramWeights(accum);
        }

        /// <summary>
        /// RAKE-style scoring: each word gets a ratio of degree to frequency from the n-grams it
        /// appears in, an n-gram scores the sum of its words' ratios, and the scores are min-max
        /// scaled to 0..1.
        /// </summary>
        private static Dictionary<string, double> getNgramRAKE(
            Dictionary<int, Dictionary<string, double>> corpusNgrams,
            double threshold)
        {
            // Summed corpus frequency per n-gram.
            var ngramFreq = new Dictionary<string, double>();
            foreach (var doc in corpusNgrams.Values)
            {
                foreach (var kvp in doc)
                {
                    if (!ngramFreq.ContainsKey(kvp.Key))
                        ngramFreq[kvp.Key] = 0.0;

                    ngramFreq[kvp.Key] += kvp.Value;
                }
            }

            var wordFreq = new Dictionary<string, double>();
            var wordDegree = new Dictionary<string, double>();

            foreach (var kvp in ngramFreq)
            {
                string ngram = kvp.Key;
                double f = kvp.Value;
                string[] tokens = ngram.Split(' ');
                // Degree counts the other words an occurrence co-occurs with in its n-gram. A
                // unigram adds frequency but zero degree.
                int degree = tokens.Length - 1;

                for (int i = 0; i < tokens.Length; i++)
                {
                    string word = tokens[i];
                    if (!wordFreq.TryGetValue(word, out double wf)) wf = 0.0;
                    if (!wordDegree.TryGetValue(word, out double wd)) wd = 0.0;

                    wf += f;
                    wd += f * degree; 

                    wordFreq[word] = wf;
                    wordDegree[word] = wd;
                }
            }

            // Each word's own frequency is added to its degree, so every word's
            // degree-to-frequency ratio is at least 1.
            foreach (var word in wordDegree.Keys.ToList())
            {
                wordDegree[word] += wordFreq[word];
            }

            var scores = new Dictionary<string, double>(ngramFreq.Count);
            foreach (var kvp in ngramFreq)
            {
                double score = 0.0;
                var words = kvp.Key.Split(' ');
                foreach (var w in words)
                {
                    // Example: "a b" with frequency 2 and "a" with frequency 3. For "a", frequency
                    // is 5 and degree is 2*1 + 5 = 7. For "b", frequency is 2 and degree is 2 + 2
                    // = 4. So "a b" scores 7/5 + 4/2 = 3.4 and "a" scores 1.4.
                    score += wordDegree[w] / wordFreq[w];
                }
                scores[kvp.Key] = score;
            }

            double min = scores.Values.Min();
            double max = scores.Values.Max();
            double range = max - min;

            // When every score is equal, all become 1.0 and the threshold is not applied.
            // Otherwise scores are min-max scaled, rounded, then filtered.
            if (range == 0.0)
            {
                foreach (var key in scores.Keys.ToArray())
                    scores[key] = 1.0;
            }
            else
            {
                foreach (var key in scores.Keys.ToArray())
                {
                    double normalized = (scores[key] - min) / range;
                    normalized = Math.Round(normalized, 5);

                    if (normalized >= threshold)
                    {
                        scores[key] = normalized;
                    }
                    else
                    {
                        scores.Remove(key);
                    }
                }
            }

            return sortNgramWeights(scores);
        }

        /// <summary>
        /// Scores how much more typical an n-gram is of this corpus than of a general reference
        /// corpus. The ratio of domain to reference probability is weighted by the share of
        /// documents that contain the n-gram, then squashed into 0..1 with a logarithm.
        /// </summary>
        private static Dictionary<string, double> getNgramRelevance(
            Dictionary<int, Dictionary<string, double>> corpusNgrams,
            string language,
            double threshold,
            string resourcesPath)
        {
            // The cache ignores case, so tokens differing only in case share one reference lookup.
            // The cache itself is passed into getFreqFromRefCorpus as well. The GetOrAdd factory
            // may run more than once for a key when threads race.
            var RefCorpusCache = new System.Collections.Concurrent.ConcurrentDictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var domainFreq = new System.Collections.Concurrent.ConcurrentDictionary<string, double>();
            var docFreq = new System.Collections.Concurrent.ConcurrentDictionary<string, int>();

            Parallel.ForEach(corpusNgrams.Values, doc =>
            {
                var localSet = new HashSet<string>();
                foreach (var kvp in doc)
                {
                    string ngram = kvp.Key;
                    double freq = kvp.Value;

                    // domainFreq sums weights, while docFreq counts each n-gram at most once per
                    // document through the per-document localSet.
                    domainFreq.AddOrUpdate(ngram, freq, (_, old) => old + freq);

                    if (localSet.Add(ngram)) 
                    {
                        docFreq.AddOrUpdate(ngram, 1, (_, old) => old + 1);
                    }
                }
            });

            double totalTokens = 0.0;
            // totalTokens is the sum of all n-gram weights over the corpus and is used as the
            // domain denominator.
            foreach (var count in domainFreq.Values) totalTokens += count;

            int docCount = corpusNgrams.Count;

            double totalGeneralTokens = 0;
            // Fixed reference-corpus totals are set only for "eng" and "spa"; any other language
            // leaves totalGeneralTokens at 0.
            if (language == "eng") totalGeneralTokens = 48390752;
            else if (language == "spa") totalGeneralTokens = 259610992;

            var Relevance = new System.Collections.Concurrent.ConcurrentDictionary<string, double>();

            Parallel.ForEach(domainFreq, kvp =>
            {
                string ngram = kvp.Key;
                double freq = kvp.Value;
                int df = docFreq[ngram];

                // dC is the fraction of documents containing the n-gram, for example 3 of 10 gives
                // 0.3.
                double dC = (double)df / docCount;

                double r;
                string[] keywordArr = ngram.Split(' ');
                // A single token uses its own reference count. A multi-word n-gram takes the
                // smallest count among its tokens, so its rarest word sets r.
                if (keywordArr.Length == 1)
                {
                    r = RefCorpusCache.GetOrAdd(ngram, lemma => getFreqFromRefCorpus(lemma, language, resourcesPath, RefCorpusCache));
                }
                else
                {
                    double minFreqInRefCorpus = double.MaxValue;
                    foreach (string token in keywordArr)
                    {
                        int cachedFreq = RefCorpusCache.GetOrAdd(token, lemma => getFreqFromRefCorpus(lemma, language, resourcesPath, RefCorpusCache));
                        if (cachedFreq < minFreqInRefCorpus) minFreqInRefCorpus = cachedFreq;
                    }
                    r = minFreqInRefCorpus;
                }

                // Adding 1 to both counts keeps words missing from the reference corpus (count 0)
                // from dividing by zero in pIGeneral.
                freq = freq + 1;
                r = r + 1;

                double pIDomain = freq / totalTokens;
                double pIGeneral = r / totalGeneralTokens;

                double logInput = 2.0 + ((pIDomain * dC) / pIGeneral);
                // The ratio enters as log2(2 + ratio): a ratio of 0 gives log2(2) = 1 and a score
                // of 0, a ratio of 2 gives log2(4) = 2 and a score of 0.5, and the score
                // approaches 1 as the ratio grows.
                double val = 1.0 - (1 / Math.Log(logInput, 2.0));
                val = Math.Round(val, 5);

                if (val >= threshold)
                {
                    Relevance[ngram] = val;
                }
            });

            return sortNgramWeights(new Dictionary<string, double>(Relevance));
        }

        /// <summary>
        /// Ranks n-grams with a weighted PageRank over a co-occurrence graph. Every pair of n-grams
        /// sharing a document is linked, each node keeps at most 50 edges, 30 iterations run, and
        /// scores are divided by the top score.
        /// </summary>
        private static Dictionary<string, double> getNgramTextRank(
            Dictionary<int, Dictionary<string, double>> corpusNgrams,
            double threshold)
        {
            if (corpusNgrams == null || corpusNgrams.Count == 0)
                return new Dictionary<string, double>();

            var graph = new System.Collections.Concurrent.ConcurrentDictionary<string, System.Collections.Concurrent.ConcurrentDictionary<string, double>>(StringComparer.Ordinal);

            // Each worker builds a private graph without locking; the final delegate merges each
            // private graph into the shared concurrent graph once that worker finishes.
            var localGraphs = Parallel.ForEach(
                corpusNgrams.Values,
                () => new Dictionary<string, Dictionary<string, double>>(StringComparer.Ordinal),
                (doc, state, localGraph) =>
                {
                    // A document with fewer than two n-grams adds no edges, so n-grams seen only
                    // in such documents never become nodes.
                    if (doc.Count < 2)
                        return localGraph;

                    var keys = doc.Keys.ToArray();
                    for (int i = 0; i < keys.Length; i++)
                    {
                        var w1 = keys[i];
                        if (!localGraph.TryGetValue(w1, out var adj))
                        {
                            adj = new Dictionary<string, double>(StringComparer.Ordinal);
                            localGraph[w1] = adj;
                        }

                        for (int j = i + 1; j < keys.Length; j++)
                        {
                            var w2 = keys[j];

                            var weight1 = doc[w1];
                            var weight2 = doc[w2];
                            // The edge weight for a pair within one document is the smaller of the
                            // two weights. For example, weights 3 and 5 add 3, and repeated pairs
                            // across documents add up.
                            double edgeWeight = (weight1 < weight2) ? weight1 : weight2;

                            if (!localGraph.TryGetValue(w2, out var adj2))
                            {
                                adj2 = new Dictionary<string, double>(StringComparer.Ordinal);
                                localGraph[w2] = adj2;
                            }

                            // The weight is added in both directions, so before pruning the graph
                            // is symmetric.
                            if (adj.TryGetValue(w2, out double curr1))
                                adj[w2] = curr1 + edgeWeight;
                            else
                                adj.Add(w2, edgeWeight);

                            if (adj2.TryGetValue(w1, out double curr2))
                                adj2[w1] = curr2 + edgeWeight;
                            else
                                adj2.Add(w1, edgeWeight);
                        }
                    }
                    return localGraph;
                },
                localGraph =>
                {
                    foreach (var kvpNode in localGraph)
                    {
                        var adj = graph.GetOrAdd(kvpNode.Key, _ => new System.Collections.Concurrent.ConcurrentDictionary<string, double>(StringComparer.Ordinal));

                        foreach (var edge in kvpNode.Value)
                        {
                            // Summing in AddOrUpdate combines the same edge coming from several
                            // workers' private graphs.
                            adj.AddOrUpdate(edge.Key, edge.Value, (k, oldValue) => oldValue + edge.Value);
                        }
                    }
                }
            );

            if (graph.Count == 0)
                return new Dictionary<string, double>();

            foreach (var node in graph.Keys)
            {
                var adj = graph[node];
                // Pruning is done per node, keeping its 50 heaviest edges. An edge can therefore
                // survive at one end and be dropped at the other.
                if (adj.Count > 50)
                {
                    var topKeys = adj.OrderByDescending(e => e.Value)
                                     .Take(50)
                                     .ToList();

                    adj.Clear();
                    foreach (var kvpEdge in topKeys)
                    {
                        adj.TryAdd(kvpEdge.Key, kvpEdge.Value);
                    }
                }
            }

            // weightSums holds each node's total outgoing weight after pruning. It spreads a
            // neighbour's score in proportion to edge weight.
            var weightSums = new Dictionary<string, double>(graph.Count, StringComparer.Ordinal);
            foreach (var node in graph.Keys)
            {
                double sum = 0.0;
                foreach (var w in graph[node].Values)
                    sum += w;
                weightSums[node] = sum;
            }

            var scores = new Dictionary<string, double>(graph.Count, StringComparer.Ordinal);
            // Every node starts at 1/N, for example 0.25 with four nodes.
            double init = 1.0 / graph.Count;
            foreach (var node in graph.Keys)
            {
                scores[node] = init;
            }

            for (int iter = 0; iter < 30; iter++)
            {
                // New scores go into a separate dictionary, so each iteration reads only the
                // previous iteration's scores, whatever order the parallel workers run in.
                var newScores = new System.Collections.Concurrent.ConcurrentDictionary<string, double>(StringComparer.Ordinal);

                Parallel.ForEach(graph, kv =>
                {
                    var n = kv.Key;
                    var adj = kv.Value;
                    double sum = 0.0;

                    foreach (var edge in adj)
                    {
                        // A node's own adjacency is used as its set of incoming neighbours. A
                        // neighbour with zero total weight or no score is skipped.
                        if (weightSums.TryGetValue(edge.Key, out double ws) && ws > 0.0 && scores.TryGetValue(edge.Key, out double s))
                            sum += edge.Value / ws * s;
                    }

                    // Damping factor 0.85: each node gets a base of 0.15 plus 85% of the weighted
                    // sum of its neighbours' shares.
                    double newVal = (1 - 0.85) + 0.85 * sum;
                    newScores[n] = newVal;
                });

                scores = new Dictionary<string, double>(newScores);
            }

            double max = scores.Values.Max();

            var normalized = new Dictionary<string, double>(StringComparer.Ordinal);
            foreach (var kvp in scores)
            {
                // Dividing by the maximum puts the top n-gram at 1.0, and the others keep their
                // proportion to it.
                double val = kvp.Value / max;
                val = Math.Round(val, 5);

                if (val >= threshold)
                    normalized.Add(kvp.Key, val);
            }

            return sortNgramWeights(normalized);
        }

        /// <summary>
        /// Computes each n-gram's average L2-normalized TF-IDF weight over all documents. Each
        /// document's weights are overwritten in place with the unnormalized TF-IDF values.
        /// </summary>
        private static Dictionary<string, double> getNgramTFIDF(
            Dictionary<int, Dictionary<string, double>> corpusNgrams,
            double threshold)
        {
            var accum = new Dictionary<string, double>();
            var docFreqs = new Dictionary<string, int>();
            int totalDocs = corpusNgrams.Count;

            foreach (var doc in corpusNgrams.Values)
            {
                // docFreqs counts how many documents contain each n-gram; a document's keys are
                // unique, so each counts once per document.
                foreach (var ngram in doc.Keys)
                {
                    if (docFreqs.TryGetValue(ngram, out int count))
                    {
                        docFreqs[ngram] = count + 1;
                    }
                    else
                    {
                        docFreqs.Add(ngram, 1);
                    }
                }
            }

            foreach (var doc in corpusNgrams.Values)
            {
                double norm = 0.0;
                var ngramsArr = new string[doc.Count];
                // Keys are copied first so the loop can write new values into doc while going
                // through them.
                doc.Keys.CopyTo(ngramsArr, 0);

                foreach (var ngram in ngramsArr)
                {
                    // idf = log2(N / df) + 1. For example, 8 documents with the n-gram in 2 gives
                    // log2(4) + 1 = 3, and an n-gram in every document keeps idf 1.
                    double idf = Math.Log((double)totalDocs / docFreqs[ngram], 2.0) + 1.0;
                    double w = doc[ngram] * idf;
                    // This write changes the caller's dictionary: afterwards the document holds
                    // TF-IDF weights, not the original ones.
                    doc[ngram] = w;
                    norm += w * w;
                }

                // Dividing by the Euclidean norm gives each document vector length 1, so long
                // documents do not outweigh short ones.
                double normalizationFactor = Math.Sqrt(norm);

                foreach (var kvp in doc)
                {
                    double final = kvp.Value / normalizationFactor;

                    if (accum.TryGetValue(kvp.Key, out double exist))
                    {
                        accum[kvp.Key] = exist + final;
                    }
                    else
                    {
                        accum.Add(kvp.Key, final);
                    }
                }
            }

            var keysArr = new string[accum.Count];
            accum.Keys.CopyTo(keysArr, 0);

            for (int i = 0; i < keysArr.Length; i++)
            {
                var ngram = keysArr[i];
                // Dividing by the total number of documents averages over all documents, so
                // documents lacking the n-gram count as zero.
                double normalized = accum[ngram] / totalDocs;

                if (normalized < threshold)
                    accum.Remove(ngram);
                else
                    accum[ngram] = Math.Round(normalized, 5);
            }

            return sortNgramWeights(accum);
        }

        /// <summary>
        /// Scores the ratio of an n-gram's relative frequency in this corpus to its relative
        /// frequency in the reference corpus. The ratios are min-max scaled on a natural-log scale,
        /// so very large ratios do not squeeze the rest toward 0.
        /// </summary>
        private static Dictionary<string, double> getNgramWeirdness(
            Dictionary<int, Dictionary<string, double>> corpusNgrams,
            string language,
            double threshold,
            string resourcesPath)
        {
            // Same case-insensitive, per-call reference cache and per-language totals as
            // getNgramRelevance.
            var RefCorpusCache = new System.Collections.Concurrent.ConcurrentDictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var domainFreq = new System.Collections.Concurrent.ConcurrentDictionary<string, double>();

            Parallel.ForEach(corpusNgrams.Values, doc =>
            {
                foreach (var kvp in doc)
                {
                    domainFreq.AddOrUpdate(kvp.Key, kvp.Value, (_, old) => old + kvp.Value);
                }
            });

            double totalTokens = 0.0;
            foreach (var count in domainFreq.Values) totalTokens += count;

            double totalGeneralTokens = 0;
            if (language == "eng") totalGeneralTokens = 48390752;
            else if (language == "spa") totalGeneralTokens = 259610992;

            var rawWeirdness = new System.Collections.Concurrent.ConcurrentDictionary<string, double>();

            Parallel.ForEach(domainFreq, kvp =>
            {
                string ngram = kvp.Key;
                double freq = kvp.Value;
                double r;

                string[] keywordArr = ngram.Split(' ');
                if (keywordArr.Length == 1)
                {
                    r = RefCorpusCache.GetOrAdd(ngram, lemma => getFreqFromRefCorpus(lemma, language, resourcesPath, RefCorpusCache));
                }
                else
                {
                    double minFreqInRefCorpus = double.MaxValue;
                    foreach (string token in keywordArr)
                    {
                        int cachedFreq = RefCorpusCache.GetOrAdd(token, lemma => getFreqFromRefCorpus(lemma, language, resourcesPath, RefCorpusCache));
                        if (cachedFreq < minFreqInRefCorpus) minFreqInRefCorpus = cachedFreq;
                    }
                    // Multi-word n-grams use the smallest reference count among their tokens, and
                    // both counts are add-one smoothed below.
                    r = minFreqInRefCorpus;
                }

                freq = freq + 1;
                r = r + 1;

                double relDomainFreq = freq / totalTokens;
                double relGeneralFreq = r / totalGeneralTokens;

                // Example: a relative domain frequency of 0.01 against a relative reference
                // frequency of 0.0001 gives a raw weirdness of 100.
                double val = relDomainFreq / relGeneralFreq;
                rawWeirdness[ngram] = val;
            });

            double globalLogMin = double.MaxValue;
            double globalLogMax = double.MinValue;
            object minMaxLock = new object();

            // Each worker tracks its own log-scale minimum and maximum in a tuple. Only the merge
            // step takes the lock, so the global bounds are updated once per worker.
            var localMinMax = Parallel.ForEach(
                rawWeirdness.Values,
                () => Tuple.Create(double.MaxValue, double.MinValue),
                (w, state, local) =>
                {
                    // The same 1e-9 offset is added before the log here and in the normalization
                    // pass, so the bounds and the values scaled against them match.
                    double val = Math.Log(w + 1e-9);
                    double curMin = local.Item1;
                    double curMax = local.Item2;

                    if (val < curMin) curMin = val;
                    if (val > curMax) curMax = val;

                    return Tuple.Create(curMin, curMax);
                },
                (local) =>
                {
                    lock (minMaxLock)
                    {
                        if (local.Item1 < globalLogMin) globalLogMin = local.Item1;
                        if (local.Item2 > globalLogMax) globalLogMax = local.Item2;
                    }
                }
            );

            var normalizedConcurrent = new System.Collections.Concurrent.ConcurrentDictionary<string, double>();

            Parallel.ForEach(rawWeirdness, kvp =>
            {
                // Example: raw values 1, 10 and 100 give logs 0, 2.303 and 4.605, which scale to
                // 0, 0.5 and 1.
                double normalized = (Math.Log(kvp.Value + 1e-9) - globalLogMin) / (globalLogMax - globalLogMin);

                if (normalized >= threshold)
                {
                    normalizedConcurrent[kvp.Key] = Math.Round(normalized, 5);
                }
            });

            return sortNgramWeights(new Dictionary<string, double>(normalizedConcurrent));
        }
    }
}
