/*
 * Turns short texts into vectors and ranks candidate texts against a query, using two local ONNX
 * models read from plugin folders under the resources path. GenerateEmbedding checks its inputs,
 * picks a cached multilingual-e5 service by size and returns each vector as a space-separated
 * string of six-decimal numbers. GetMostSimilar applies the same limits. When there are more
 * candidates than its pre-screen size, it ranks all of them by cosine similarity of e5 vectors and
 * passes only the best few to a cross-encoder reranker, then maps the reranker's indices back to
 * the caller's positions. Both model services are created on first use and kept for the rest of
 * the process, so later calls skip model loading.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;
using Microsoft.ML.Tokenizers;
using RENRENIA.data;
using RENRENIA.data.neural;

namespace LocalAI
{
    /// <summary>
    /// Its public methods are static and hand results back through out parameters; the model caches
    /// live in the nested static classes.
    /// </summary>
    public class Embeddings
    {
        /// <summary>
        /// Validates every input before any model is touched, so a bad text or model name fails
        /// without loading an ONNX session.
        /// </summary>
        public static void GenerateEmbedding(string[] texts, string model, string resourcesPath, out string[] result)
        {
            result = new string[] { };
            if (texts == null || texts.Length == 0)
            {
                throw new ArgumentException("At least one input text is required.");
            }
            // A null model skips this block and then fails the size check below. Otherwise the
            // name is lower-cased and trimmed, so " Base " becomes "base", and "e5" and "sbert"
            // both become "base".
            if (model != null)
            {
                model = model.ToLowerInvariant().Trim();
                if (model == "e5" || model == "sbert") model = "base"; // the callers' names of the multilingual-e5 embedding
            }
            // Only these three sizes pass; each one selects a plugin folder whose name ends in
            // multilingual-e5- followed by the size.
            if (model != "small" && model != "base" && model != "large")
            {
                throw new ArgumentException("Invalid model type. Choose 'small', 'base', or 'large'.");
            }
            for (int i = 0; i < texts.Length; i++)
            {
                if (string.IsNullOrEmpty(texts[i]))
                {
                    throw new ArgumentException("The input text #" + i + " is empty.");
                }

                int tokens_count;
                // The limit is in words as counted by DataMisc.CountWords, not in model tokens;
                // the service separately cuts each text to 512 tokens.
                DataMisc.CountWords(texts[i], out tokens_count);
                if (tokens_count > 250)
                {
                    throw new ArgumentException("The input text #" + i + " should not be longer than 250 words.");
                }
            }
            // Returns the cached service for this size or loads it, throwing ArgumentException if
            // the plugin folder or one of its two files is missing.
            var svc = multilingual_e5.GetOrCreateService(resourcesPath, model);
            // Runs the blocking inference on a thread-pool thread and waits for it, so the caller
            // still gets a synchronous result. Texts go in without a prefix, so the service embeds
            // each one as a query unless it already starts with query: or passage:.
            List<float[]> embeddings = Task.Run(() => svc.GetEmbeddings(texts)).GetAwaiter().GetResult();
            // Each vector becomes one string; for example {0.1, -0.25} yields "0.100000
            // -0.250000", written with the current culture's decimal separator.
            result = embeddings.Select(embedding => string.Join(" ", embedding.Select(v => v.ToString("0.000000")))).ToArray();
        }


        // Find the k most similar texts from the provided text collection.
        // Step 1 – quick pre-screen with the fast e5 embeddings.
        // Step 2 – re-order the pre-screen with the slower but more accurate bge-reranker.
        public static void GetMostSimilar(string[]              texts,
                                          string                query,
                                          int                   k,
                                          string                model,
                                          string                resourcesPath,
                                          out List<Tuple<int, double>> result)
        {
            if (texts == null || texts.Length == 0)
            {
                throw new ArgumentException("At least one candidate text is required.");
            }

            // The query is rejected when whitespace-only, while candidates below are only rejected
            // when null or empty.
            if (string.IsNullOrWhiteSpace(query))
            {
                throw new ArgumentException("The query text cannot be null or empty.");
            }

            // A k larger than the number of candidates is accepted and clamped to that number
            // further down.
            if (k <= 0)
            {
                throw new ArgumentException("The parameter k must be greater than zero.");
            }

            // 1. basic model validation
            if (model != "small" && model != "base" && model != "large")
            {
                // Reached for any name other than the exact lowercase sizes; unlike
                // GenerateEmbedding, this method does no trimming, lower-casing or e5/sbert
                // mapping.
                throw new ArgumentException("Invalid model type. Choose 'small', 'base', or 'large'.");
            }

            // 2. validate every candidate text (same rules as GenerateEmbedding)
            for (int i = 0; i < texts.Length; i++)
            {
                if (string.IsNullOrEmpty(texts[i]))
                {
                    throw new ArgumentException("The input text #" + i + " is empty.");
                }

                DataMisc.CountWords(texts[i], out int tokens_count);
                if (tokens_count > 250)
                {
                    throw new ArgumentException("The input text #" + i + " should not be longer than 250 words.");
                }
            }

            // 3. validate the query text
            DataMisc.CountWords(query, out int qCountTokens);
            // The query gets the same 250-word limit as the candidates.
            if (qCountTokens > 250)
            {
                throw new ArgumentException("The query should not be longer than 250 words.");
            }

            // ---------------------------------------------------------------
            // 4. compute the similarity scores
            // ---------------------------------------------------------------

            // never ask for more results than there are candidates
            int effectiveK = Math.Min(k, texts.Length);

            // pre-screen: keep up to 4*k candidates using the fast multilingual-e5 embeddings
            int preScreenK = Math.Max(Math.Min(effectiveK * 4, 20), effectiveK);
            // preScreenK is 4*k capped at 20 but never below k, then capped by the candidate
            // count. For example, with 100 texts, k=3 gives 12, k=10 gives 20 and k=30 gives 30;
            // with 5 texts, k=3 gives 5.
            preScreenK = Math.Min(preScreenK, texts.Length);

            // When the pre-screen would keep every candidate it cannot remove anything. In that
            // case the else branch sends all texts straight to the reranker, and no e5 model is
            // loaded.
            if (preScreenK < texts.Length)
            {
                // First, do a quick pre-screen with e5
                var e5Service = multilingual_e5.GetOrCreateService(resourcesPath, model);

                // Prepare texts with proper prefixes
                var e5Texts = new string[texts.Length];
                for (int i = 0; i < texts.Length; i++)
                {
                    // PrepareE5Text recognises these explicit prefixes and keeps them, so
                    // candidates are embedded as passages and the query as a query instead of
                    // everything defaulting to query.
                    e5Texts[i] = "passage: " + texts[i];
                }
                string e5Query = "query: " + query;

                // Get embeddings from e5
                List<float[]> candidateEmbeddings = e5Service.GetEmbeddings(e5Texts);
                // The query goes through the same size-specific service as the candidates, so both
                // vectors come from one model.
                float[] queryEmbedding = e5Service.GetEmbedding(e5Query);

                // Compute cosine similarities with e5
                double[] e5Scores = new double[texts.Length];
                int[] indices = new int[texts.Length];
                double cos_sim = 0.0f;

                // GetEmbeddings returns one vector per input in order, so this loop covers every
                // text. Since both vectors are unit length, the cosine equals their dot product.
                // indices records each score's original position before sorting.
                for (int i = 0; i < candidateEmbeddings.Count; i++)
                {
                    ExploreMatrix.GetCosineSimilarity(queryEmbedding, candidateEmbeddings[i], out cos_sim);
                    e5Scores[i] = cos_sim;
                    indices[i] = i;
                }
                // Sorting the scores ascending moves the indices along with them, and reversing
                // both gives descending order, so indices[0] is the closest candidate.
                Array.Sort(e5Scores, indices);
                Array.Reverse(e5Scores);
                Array.Reverse(indices);

                // Take the top preScreenK candidates from e5 for detailed reranking with BGE
                string[] top_pre_candidates  = new string[preScreenK];
                int[]    top_pre_candidates_index = new int[preScreenK];
                // preScreenK is smaller than texts.Length on this branch, so every indices[i] read
                // here exists.
                for (int i = 0; i < preScreenK; ++i)
                {
                    int idx           = indices[i];
                    top_pre_candidates[i]  = texts[idx];
                    top_pre_candidates_index[i] = idx;      // keep mapping
                }

                // Rerank the pre-screened candidates with BGE
                bge_reranker.Rerank(top_pre_candidates, query, effectiveK, resourcesPath, out  result);

                // Convert back to original indices
                List<Tuple<int, double>> mapped = new List<Tuple<int, double>>();
                foreach (var r in result)
                {
                    int    chosenCandidate = r.Item1;
                    double chosenScore = r.Item2;
                    // Maps a result back to the caller's numbering: if the reranker picks entry 2
                    // and top_pre_candidates_index[2] is 57, the result reports 57 with the
                    // reranker's score, not the e5 score.
                    int    chosenOriginal = top_pre_candidates_index[chosenCandidate];
                    mapped.Add(Tuple.Create(chosenOriginal, chosenScore));
                }
                result = mapped;
            }
            else
            {
                // If we have few candidates, skip pre-screening and use reranker directly
                bge_reranker.Rerank(texts, query, effectiveK, resourcesPath, out result);
            }          
        }




        /// <summary>
        /// Loads and caches one E5EmbeddingService per model size. The cache compares keys
        /// case-insensitively, so "Base" and "base" share one entry.
        /// </summary>
        private static class multilingual_e5
        {
            // ------------------------------------------------------------
            // Thread-safe cache: one E5EmbeddingService per "small"/"large"
            // ------------------------------------------------------------
            public static E5EmbeddingService GetOrCreateService(string resourcesPath, string type)
            {
                // If the factory throws, nothing is stored, so a later call tries again, for
                // example after the plugin has been installed.
                return _services.GetOrAdd(type, key =>
                {
                    // The folder name is built from the key: key "small" gives
                    // others\plugins\onnx\multilingual-e5-small under resourcesPath, with the
                    // separators written as backslashes.
                    string modelDir = Path.Combine(resourcesPath,
                                                   "others\\plugins\\onnx\\multilingual-e5-" + key);

                    if (!Directory.Exists(modelDir))
                        throw new ArgumentException(
                            "The method 'GenerateEmbedding' needs the plugin 'ONNX multilingual e5 " + key +
                            " model', which is not installed in TexMiLAB." + Environment.NewLine +
                            "Please, go to Plugins Admin and install the plugin.");

                    // Both the ONNX graph and the SentencePiece model must exist before a session
                    // is created.
                    string onnxPath      = Path.Combine(modelDir, "model.onnx");
                    string tokenizerFile = Path.Combine(modelDir, "sentencepiece.bpe.model");

                    if (!File.Exists(onnxPath))
                        throw new ArgumentException($"Model file missing: {onnxPath}");

                    if (!File.Exists(tokenizerFile))
                        throw new ArgumentException($"Tokenizer configuration file missing: {tokenizerFile}. " +
                                                             "Please ensure sentencepiece.bpe.model from HuggingFace is present in the plugin directory.");

                    return new E5EmbeddingService(onnxPath, tokenizerFile);
                });
            }

            /// <summary>
            /// Shared by all threads for the life of the process; entries are never removed or
            /// disposed by this code.
            /// </summary>
            static readonly ConcurrentDictionary<string, E5EmbeddingService> _services =
                   new ConcurrentDictionary<string, E5EmbeddingService>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Lightweight, stateless wrapper around an E5 ONNX model.
            /// Thread-safe: one ONNX session is shared for the whole plugin lifetime.
            /// </summary>
            public class E5EmbeddingService : IDisposable
            {
                private readonly InferenceSession _session;
                private readonly SentencePieceTokenizer _tokenizer;
                private const long BOS_TOKEN_ID = 0L;    // <s>
                private const long EOS_TOKEN_ID = 2L;    // </s>
                private const int MAX_TOKENS = 512;
                
                /// <summary>
                /// Opens the ONNX session and loads the SentencePiece model. The tokenizer is told
                /// to add no &lt;s&gt; or &lt;/s&gt;, because GetEmbedding inserts those ids
                /// itself.
                /// </summary>
                public E5EmbeddingService(string modelPath, string tokenizerPath)
                {
                    // 1. Initialize ONNX inference session
                    _session = new InferenceSession(modelPath);

                    // The stream is only needed while the tokenizer is being built and is closed
                    // right after.
                    using (Stream tokenizerStream = File.OpenRead(tokenizerPath))
                    {
                        _tokenizer = SentencePieceTokenizer.Create(tokenizerStream, addBeginningOfSentence: false, addEndOfSentence: false);
                    }
                }

                /// <summary>
                /// Embeds the texts one at a time in input order, so list index i always belongs to
                /// texts[i], which GetMostSimilar relies on.
                /// </summary>
                public List<float[]> GetEmbeddings(string[] texts)
                {
                    var embeddingList = new List<float[]>();
                    foreach (var text in texts)
                    {
                        embeddingList.Add(GetEmbedding(text));
                    }
                    return embeddingList;
                }

                /// <summary>
                /// Builds one id sequence, runs the model once and mean-pools the output into a
                /// single unit-length vector whose length is the model's hidden size.
                /// </summary>
                public float[] GetEmbedding(string originalText)
                {
                    // 1. Format text with proper prefixes for instruction-tuned e5 multilingual models
                    string preparedText = PrepareE5Text(originalText);

                    // 2. Tokenize text using native SentencePiece tokenizer
                    IReadOnlyList<EncodedToken> tokens = _tokenizer.EncodeToTokens(preparedText, out string normalizedText, considerPreTokenization: true, considerNormalization: true);

                    // 3. Map tokens to BOS/EOS boundaries and limit position to 512 max limits
                    var inputIdsList = new List<long> { BOS_TOKEN_ID };
                    // The loop stops once the list holds 511 ids, so at most 510 text tokens sit
                    // between <s> and </s> and the sequence never exceeds MAX_TOKENS.
                    foreach (EncodedToken token in tokens)
                    {
                        inputIdsList.Add((long)token.Id);
                        if (inputIdsList.Count >= MAX_TOKENS - 1)
                        {
                            break;
                        }
                    }
                    inputIdsList.Add(EOS_TOKEN_ID);

                    long[] inputIds = inputIdsList.ToArray();
                    // There is no padding, so every position is a real token: the mask is all ones
                    // and the type ids are all zeros.
                    long[] attentionMask = Enumerable.Repeat(1L, inputIds.Length).ToArray();
                    long[] tokenTypeIds = Enumerable.Repeat(0L, inputIds.Length).ToArray();

                    // 4. Construct tensor inputs for Microsoft.ML.OnnxRuntime
                    var inputIdsTensor = new DenseTensor<long>(inputIds, new[] { 1, inputIds.Length });
                    var attentionMaskTensor = new DenseTensor<long>(attentionMask, new[] { 1, attentionMask.Length });
                    var tokenTypeIdsTensor = new DenseTensor<long>(tokenTypeIds, new[] { 1, tokenTypeIds.Length });

                    var inputs = new List<NamedOnnxValue>();
                    // Only the inputs the loaded model declares are fed, so a model without
                    // token_type_ids still runs; any other declared input name gets no value.
                    foreach (var meta in _session.InputMetadata)
                    {
                        if (meta.Key == "input_ids")
                            inputs.Add(NamedOnnxValue.CreateFromTensor("input_ids", inputIdsTensor));
                        else if (meta.Key == "attention_mask")
                            inputs.Add(NamedOnnxValue.CreateFromTensor("attention_mask", attentionMaskTensor));
                        else if (meta.Key == "token_type_ids")
                            inputs.Add(NamedOnnxValue.CreateFromTensor("token_type_ids", tokenTypeIdsTensor));
                    }

                    // 5. Run inference on multicore CPU
                    using (var results = _session.Run(inputs))
                    {
                        // The first output is read as [batch, sequence, hidden], with a batch of
                        // one here.
                        var lastHiddenState = results.First().AsTensor<float>();
                        int seqLength = lastHiddenState.Dimensions[1];
                        int hiddenDim = lastHiddenState.Dimensions[2];

                        // 6. Execute Mean Pooling (calculates arithmetic match mean within padding mask) followed by L2 Normalization
                        float[] finalEmbedding = new float[hiddenDim];
                        float sumMask = 0.0f;

                        for (int j = 0; j < seqLength; j++)
                        {
                            // With the all-ones mask every position counts, so this is the plain
                            // mean over all tokens, <s> and </s> included.
                            if (attentionMask[j] == 1L)
                            {
                                sumMask += 1.0f;
                                for (int k = 0; k < hiddenDim; k++)
                                {
                                    finalEmbedding[k] += lastHiddenState[0, j, k];
                                }
                            }
                        }

                        // Guards the division; with at least <s> and </s> present, sumMask is at
                        // least 2.
                        if (sumMask > 0.0f)
                        {
                            for (int k = 0; k < hiddenDim; k++)
                            {
                                finalEmbedding[k] /= sumMask;
                            }
                        }

                        // L2 normalization to keep vector magnitude values functionally unit normalized
                        double sumSquared = 0.0;
                        for (int i = 0; i < finalEmbedding.Length; i++)
                        {
                            // Squares are summed in double to limit rounding error over hundreds
                            // of dimensions.
                            sumSquared += (double)finalEmbedding[i] * finalEmbedding[i];
                        }
                        float magnitude = (float)Math.Sqrt(sumSquared);
                        // An all-zero vector is returned unchanged rather than divided by zero.
                        if (magnitude > 0.0f)
                        {
                            for (int i = 0; i < finalEmbedding.Length; i++)
                            {
                                finalEmbedding[i] /= magnitude;
                            }
                        }

                        return finalEmbedding;
                    }
                }

                /// <summary>
                /// Empty or whitespace-only text becomes the bare prefix "query: ". Otherwise the
                /// text is trimmed and gets "query: " in front unless it already begins with query:
                /// or passage: in any letter case. For example, " hello " becomes "query: hello",
                /// while "Passage: x" stays as is.
                /// </summary>
                private string PrepareE5Text(string text)
                {
                    if (string.IsNullOrWhiteSpace(text)) return "query: ";
                    text = text.Trim();

                    if (text.StartsWith("query:", StringComparison.OrdinalIgnoreCase) ||
                        text.StartsWith("passage:", StringComparison.OrdinalIgnoreCase))
                    {
                        return text;
                    }

                    // Default to query prefix if user doesn't specify
                    return "query: " + text;
                }

                /// <summary>
                /// Only the ONNX session is released here.
                /// </summary>
                public void Dispose()
                {
                    _session?.Dispose();
                }
            }
        }
    /// <summary>
    /// Holds one process-wide BGE cross-encoder and uses it to score each candidate text against
    /// the query as a pair.
    /// </summary>
    private static class bge_reranker
    {
        /// <summary>
        /// Serialises the first creation of the reranker service.
        /// </summary>
        private static readonly object _lock = new object();          // singleton lock
        /// <summary>
        /// Set once and never reset, so the resourcesPath of the first successful call decides
        /// which files are used for the rest of the process.
        /// </summary>
        private static RerankerService _serviceInstance;              // store the cross-encoder

        /// <summary>
        /// Returns a singleton BGE reranker.
        /// The first call opens the ONNX session; subsequent calls reuse it.
        /// </summary>
        public static RerankerService GetOrCreateService(string resourcesPath)
        {
            // The outer check skips the lock once the service exists. The inner check stops a
            // thread that waited on the lock from building a second session. If creation throws,
            // the field stays null and the next call tries again.
            if (_serviceInstance == null)
            {
                lock (_lock)
                {
                    if (_serviceInstance == null)
                    {
                        // ------------------------------------------------------------
                        // 1. Locate model files
                        // ------------------------------------------------------------
                        string modelDir = Path.Combine(resourcesPath,
                                           "others\\plugins\\onnx\\bge-reranker-v2-m3");

                        if (!Directory.Exists(modelDir))
                            throw new ArgumentException(
                                "The reranker requires the plugin 'ONNX BGE Reranker v2 m3', which is not installed in TexMiLAB." + Environment.NewLine +
                                "Please install the plugin via Plugins Admin.");

                        // Unlike the e5 plugin, this folder must contain model_q4.onnx, and
                        // missing files are reported as FileNotFoundException rather than
                        // ArgumentException.
                        string onnxPath = Path.Combine(modelDir, "model_q4.onnx");
                        string tokenizerPath = Path.Combine(modelDir, "sentencepiece.bpe.model");

                        if (!File.Exists(onnxPath))
                            throw new FileNotFoundException("Model file missing: " + onnxPath);

                        if (!File.Exists(tokenizerPath))
                            throw new FileNotFoundException("Tokenizer file missing: " + tokenizerPath);

                        // ------------------------------------------------------------
                        // 2. Initialise the ONNX session (lives for the whole process)
                        // ------------------------------------------------------------
                        _serviceInstance = new RerankerService(onnxPath, tokenizerPath);
                    }
                }
            }
            return _serviceInstance;
        }

        /// <summary>
        /// Compute the relevance score for each candidate text.
        /// </summary>
        public static void Rerank(string[]    texts,
                          string    query,
                          int       k,
                          string    resourcesPath,
                          out List<Tuple<int, double>> result)
        {
            // Loads the reranker on the first call, so a missing plugin surfaces as an exception
            // from Rerank.
            RerankerService svc = GetOrCreateService(resourcesPath);

            // 1. Compute relevance scores
            double[] scores = new double[texts.Length];
            int[] indices = new int[texts.Length];

            // Each candidate needs its own model run, so the cost grows with the candidate count.
            // GetMostSimilar therefore passes at most max(20, k) candidates when there are more
            // texts than that.
            for (int i = 0; i < texts.Length; i++)
            {
                scores[i] = svc.ComputeRelevanceScore(query, texts[i]);
                indices[i] = i;
            }

            // 2. Sort by relevance (descending)
            Array.Sort(scores, indices);
            Array.Reverse(scores);
            Array.Reverse(indices);

            // 3. Return top-k results, mapping back to the original indices
            result = new List<Tuple<int, double>>();
            // k must not exceed texts.Length, or indices[i] runs past the end; both callers pass
            // effectiveK, which stays within that bound.
            for (int i = 0; i < k; i++)
            {
                int originalIndex = indices[i];
                // Scores are rounded to five decimals, e.g. 0.880797 becomes 0.8808.
                double score = Math.Round(scores[i], 5);
                result.Add(Tuple.Create(originalIndex, score));
            }
        }



        /// <summary>
        /// Thin wrapper around the BAAI/bge-reranker-v2-m3 ONNX model.
        /// </summary>
        public class RerankerService : IDisposable
        {
            private readonly InferenceSession _session;
            private readonly SentencePieceTokenizer _tokenizer;

            // Special tokens
            private const long BOS_TOKEN_ID = 0L;      // <s>
            private const long EOS_TOKEN_ID = 2L;      // </s>
            private const int MAX_TOKENS = 768;

            /// <summary>
            /// The session runs operators one after another within each run and applies every graph
            /// optimisation when the model is loaded.
            /// </summary>
            public RerankerService(string modelPath, string tokenizerPath)
            {
                // 1. Initialise ONNX inference session on Multicore CPU
                var sessionOptions = new SessionOptions();
                sessionOptions.ExecutionMode = ExecutionMode.ORT_SEQUENTIAL;
                sessionOptions.GraphOptimizationLevel = GraphOptimizationLevel.ORT_ENABLE_ALL;
                _session = new InferenceSession(modelPath, sessionOptions);

                // 2. Initialise SentencePiece tokenizer
                using (Stream tokenizerStream = File.OpenRead(tokenizerPath))
                {
                    // As with e5, the tokenizer adds no boundary tokens because
                    // ComputeRelevanceScore places them itself.
                    _tokenizer = SentencePieceTokenizer.Create(
                        tokenizerStream,
                        addBeginningOfSentence: false,
                        addEndOfSentence: false);
                }
            }

            /// <summary>
            /// Score a query–passage pair.
            /// </summary>
            public double ComputeRelevanceScore(string query, string passage)
            {
                // ---------------------------------------------------------
                // 1. Tokenise query and passage separately (no BOS/EOS yet)
                // ---------------------------------------------------------
                IReadOnlyList<int> queryIds = ((Tokenizer)_tokenizer).EncodeToIds(query.Trim(), considerPreTokenization: true, considerNormalization: true);
                // Both texts are trimmed before encoding. The tokenizer is called through its
                // Tokenizer base type to get plain ids.
                IReadOnlyList<int> passageIds = ((Tokenizer)_tokenizer).EncodeToIds(passage.Trim(), considerPreTokenization: true, considerNormalization: true);

                // ---------------------------------------------------------
                // 2. Construct model input: <s> q </s></s> p </s>
                // ---------------------------------------------------------
                var inputIdsList = new List<long> { BOS_TOKEN_ID };
                // The query alone can use at most 764 tokens, because the loop stops once the list
                // reaches 765 ids.
                foreach (int id in queryIds)
                {
                    inputIdsList.Add(id);
                    if (inputIdsList.Count >= MAX_TOKENS - 3) break;   // leave room for passage
                }
                inputIdsList.Add(EOS_TOKEN_ID);   // first </s>
                inputIdsList.Add(EOS_TOKEN_ID);   // second </s>

                // With a short query the passage fills the remaining room. For example, a 10-token
                // query leaves 13 ids before the passage, the loop stops at 767 after 754 passage
                // tokens, and the final </s> makes 768.
                foreach (int id in passageIds)
                {
                    inputIdsList.Add(id);
                    if (inputIdsList.Count >= MAX_TOKENS - 1) break;
                }
                inputIdsList.Add(EOS_TOKEN_ID);

                long[] inputIds = inputIdsList.ToArray();
                // No padding is used, so every position is attended.
                long[] attentionMask = System.Linq.Enumerable
                                        .Repeat(1L, inputIds.Length)
                                        .ToArray();

                // ---------------------------------------------------------
                // 3. ONNX tensors
                // ---------------------------------------------------------
                var inputIdsTensor = new DenseTensor<long>(inputIds,
                                                           new[] { 1, inputIds.Length });
                var attentionMaskTensor = new DenseTensor<long>(attentionMask,
                                                               new[] { 1, attentionMask.Length });

                var inputs = new List<NamedOnnxValue>();
                // This model is fed only input_ids and attention_mask; no token type ids are built
                // for it.
                foreach (var meta in _session.InputMetadata)
                {
                    if (meta.Key == "input_ids")
                        inputs.Add(NamedOnnxValue.CreateFromTensor("input_ids", inputIdsTensor));
                    else if (meta.Key == "attention_mask")
                        inputs.Add(NamedOnnxValue.CreateFromTensor("attention_mask", attentionMaskTensor));
                }

                // ---------------------------------------------------------
                // 4. Run inference on multicore CPU
                // ---------------------------------------------------------
                using (var results = _session.Run(inputs))
                {
                    // The first output's first value is taken as the single relevance logit for
                    // this pair.
                    var logits = results.First().AsTensor<float>();
                    float rawScore = logits.GetValue(0);          // scalar

                    // ---------------------------------------------------------
                    // 5. Sigmoid to obtain probability in [0, 1]
                    // ---------------------------------------------------------
                    double probability = 1.0 / (1.0 + Math.Exp(-rawScore));
                    // The sigmoid keeps the order of the raw logits and maps them into 0 to 1. A
                    // logit of 0 gives 0.5 and a logit of 2 gives about 0.881.
                    return probability;
                }
            }

            /// <summary>
            /// Releases the ONNX session; the singleton itself is never disposed by this code.
            /// </summary>
            public void Dispose()
            {
                _session?.Dispose();
            }
        }}
    }
}
