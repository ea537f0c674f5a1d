/*
 * Runs sentiment analysis with one of two ONNX text classifiers: an English model tokenized by the
 * Microsoft.ML.Tokenizers BPE tokenizer, and a Spanish model tokenized by a hand-written metaspace
 * BPE built from tokenizer.json. The caller first calls the LoadModel overload for the language,
 * which checks the model folder under resourcesPath and returns the session and tokenizer data
 * through out parameters. The caller then passes those same objects to the matching Analyse
 * overload. Each non-blank text is tokenized, wrapped in ids 0 and 2, and run as a batch of one.
 * The result is a tab-separated table whose ID column counts only the non-blank texts.
 */
using System;
using System.Collections.Generic;

using System.IO;

using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;

using Microsoft.ML.Tokenizers;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;

using Newtonsoft.Json.Linq;

namespace LocalAI
{
    public class Sentiment
    {
        /// <summary>
        /// Accepts only language "eng" and the single model name below; any other combination
        /// throws ArgumentException before anything is loaded.
        /// </summary>
        public static void LoadModel(string model, string language, string resourcesPath, out InferenceSession onnxSession, out Tokenizer tokenizer)
        {
            onnxSession = null;
            tokenizer = null;

            if (language != "eng")
                throw new ArgumentException("Only an English model is allowed with this method.");

            // Path.Combine with one argument returns it unchanged, so the path is plain
            // concatenation and resourcesPath must end with a separator, e.g. "res\\" gives
            // "res\\others\\plugins\\onnx\\twitter-roberta-base-sentiment-latest".
            string modelFolder = Path.Combine(resourcesPath + "others\\plugins\\onnx\\" + model);
            if (model == "twitter-roberta-base-sentiment-latest")
            {
                if (!Directory.Exists(modelFolder))
                    throw new ArgumentException("The method 'LoadModel' needs the plugin 'ONNX Twitter RoBERTa base sentiment latest', which is not installed in TexMiLAB." + Environment.NewLine + "Please, go to Plugins Admin and install the plugin.");

                RobertaBaseSentimentModel.LoadSentimentModel(modelFolder, out onnxSession, out tokenizer);
            }
            else
                throw new ArgumentException("This sentiment-analysis model is not allowed.");
        }

        /// <summary>
        /// Spanish counterpart: instead of a Tokenizer object it returns the raw vocabulary and
        /// merge-rank tables, because RobertuitoSentimentModel does its own tokenization with them.
        /// </summary>
        public static void LoadModel(string model, string language, string resourcesPath, out InferenceSession onnxSession, out Dictionary<string, int> vocab, out Dictionary<(string, string), int> mergeRanks)
        {
            onnxSession = null;
            vocab = null;

            if (language != "spa")
                throw new ArgumentException("Only a Spanish model is allowed with this method.");

            mergeRanks = null;

            string modelFolder = Path.Combine(resourcesPath + "others\\plugins\\onnx\\" + model);
            if (model == "robertuito-sentiment-analysis")
            {
                if (!Directory.Exists(modelFolder))
                    throw new ArgumentException("The method 'LoadModel' needs the plugin 'ONNX RoBERTuito sentiment analysis', which is not installed in TexMiLAB." + Environment.NewLine + "Please, go to Plugins Admin and install the plugin.");

                RobertuitoSentimentModel.LoadSentimentModel(modelFolder, out onnxSession, out vocab, out mergeRanks);
            }
            else
                throw new ArgumentException("This sentiment-analysis model is not allowed.");
        }


        /// <summary>
        /// The session and tokenizer must come from the English LoadModel; model and language are
        /// checked again here, so a mismatched name throws instead of running.
        /// </summary>
        public static void Analyse(string[] texts, string model, string language, bool details, InferenceSession onnxSession, Tokenizer tokenizer, out string result)
        {
            result = "";

            if (language != "eng")
                throw new ArgumentException("Only an English model is allowed with this method.");

            if (model == "twitter-roberta-base-sentiment-latest")
                RobertaBaseSentimentModel.AnalyseSentiment(texts, onnxSession, tokenizer, details, out result);
            else
                throw new ArgumentException("This sentiment-analysis model is not allowed.");
        }

        /// <summary>
        /// Takes the vocab and mergeRanks produced by the Spanish LoadModel, which must be for the
        /// same model folder as onnxSession.
        /// </summary>
        public static void Analyse(string[] texts, string model, string language, bool details, InferenceSession onnxSession, Dictionary<string, int> vocab, Dictionary<(string, string), int> mergeRanks, out string result)
        {
            result = "";
            if (language != "spa")
                throw new ArgumentException("Only a Spanish model is allowed with this method.");

            if(model == "robertuito-sentiment-analysis")
                RobertuitoSentimentModel.AnalyseSentiment(texts, onnxSession, vocab, mergeRanks, details, out result);
            else
                throw new ArgumentException("This sentiment-analysis model is not allowed.");
        }

        /// <summary>
        /// Pipeline for the English model: the library BPE tokenizer encodes each text piece by
        /// piece, and the logits are turned into probabilities or a label.
        /// </summary>
        private static class RobertaBaseSentimentModel
        {
            private const int MAX_TOKENS = 512; // the model's positions; a longer text is cut to them

            public static void LoadSentimentModel(string modelFolder, out InferenceSession onnxSession, out Tokenizer tokenizer)
        {
            string modelPath = Path.Combine(modelFolder, "model.onnx");
            string vocabPath = Path.Combine(modelFolder, "vocab.json");
            string mergesPath = Path.Combine(modelFolder, "merges.txt");

            // 1. Verify files exist
            if (!File.Exists(modelPath))
                throw new FileNotFoundException($"ONNX Model file not found at: {modelPath}");
            if (!File.Exists(vocabPath) || !File.Exists(mergesPath))
                throw new FileNotFoundException($"Vocab/Merges files missing in: {modelFolder}");

            // 2. Load ONNX Session & BPE Tokenizer
            onnxSession = new InferenceSession(modelPath);
            // The tokenizer is built from file paths; the session and tokenizer are handed back
            // for reuse across many AnalyseSentiment calls.
            tokenizer = BpeTokenizer.Create(vocabPath, mergesPath);
        }

            /// <summary>
            /// Writes one header row, then one row per non-blank text: either three probabilities
            /// or the winning class name.
            /// </summary>
            public static void AnalyseSentiment(string[] input, InferenceSession onnxSession, Tokenizer tokenizer, bool details, out string result)
        {
            var sb = new StringBuilder();
            // The order must match the model's output columns: logit 0 is negative, 1 neutral, 2
            // positive.
            string[] sentimentClasses = { "negative", "neutral", "positive" };

            if (details)
                sb.AppendLine("ID\t" + string.Join("\t", sentimentClasses));
            else
                sb.AppendLine("ID\tsentiment");

            int lineNumber = 1;
            foreach (string text in input)
            {
                // Blank or whitespace-only texts produce no row and do not advance lineNumber, so
                // IDs are consecutive over non-blank texts only.
                if (!string.IsNullOrWhiteSpace(text))
                {
                    // Match tokens on word boundaries, maintaining spaces
                    MatchCollection matches = Regex.Matches(text.Trim(), @"\s*[^\s\w]|\s*\w+");

                    var tokenIds = new List<long>();
                    // Each match is a run of word characters or a single other non-space
                    // character, with its leading whitespace kept, e.g. "Hi, you!" gives "Hi",
                    // ",", " you", "!".
                    for(int k=0; k<matches.Count; k++)
                    {
                        string word = matches[k].Value;
                        if (k == 0)
                            word = word.TrimStart(); // Do not include an initial space

                        string bpeWord = word.Replace(" ", "Ġ"); // Convert spaces back to Ġ for vocab matching

                        // Each piece is encoded on its own, and any special ids the tokenizer adds
                        // around it are dropped by the switch below so only content ids remain.
                        var ids = tokenizer.EncodeToIds(bpeWord, considerPreTokenization: true, considerNormalization: true);
                        foreach (int id in ids)
                        {
                            // Ids 0, 1 and 2 are reserved for BOS, PAD and EOS; removing them
                            // keeps the only BOS and EOS those added explicitly after the loop.
                            switch (id)
                            {
                                case 0: // Skip BOS when adding
                                    break;
                                case 2: // Skip EOS when adding
                                    break;
                                case 1: // Skip encoded PAD
                                    break;
                                default:
                                    tokenIds.Add(id);
                                    break;
                            }
                        }
                    }

                    // Build input_ids with special tokens
                    var token_ids = new List<long> { 0 /* BOS ID */};
                    // At most MAX_TOKENS - 2 = 510 content ids are kept, so with BOS and EOS the
                    // sequence never exceeds 512; e.g. 600 content ids become 512 positions.
                    token_ids.AddRange(tokenIds.Take(MAX_TOKENS - 2));
                    token_ids.Add(2 /* EOS ID */);

                    // 5. Create ONNX Tensors
                    int seqLen = token_ids.Count;
                    // Shape [1, seqLen] is a single-sequence batch with no padding, which is why
                    // every attention mask position is set to 1.
                    var inputIdsTensor = new DenseTensor<long>(new[] { 1, seqLen });
                    var attentionMaskTensor = new DenseTensor<long>(new[] { 1, seqLen });

                    for (int i = 0; i < seqLen; i++)
                    {
                        inputIdsTensor[0, i] = token_ids[i];
                        attentionMaskTensor[0, i] = 1;
                    }

                    // 6. Run Inference
                    var onnxInputs = new List<NamedOnnxValue>
                    {
                        NamedOnnxValue.CreateFromTensor("input_ids", inputIdsTensor),
                        NamedOnnxValue.CreateFromTensor("attention_mask", attentionMaskTensor)
                    };

                    // The output collection is disposed after use; the first output is read
                    // regardless of its name.
                    using (var outputs = onnxSession.Run(onnxInputs))
                    {
                        // Indexed as [0, i] later, so the first output is expected to be a [1, 3]
                        // logits tensor.
                        var logits = outputs.First().AsTensor<float>();

                        // The output shape is typically [batch_size, num_labels] -> [1, 3]
                        float[] scores = Softmax(logits, sentimentClasses.Length);
                        // With details, probabilities are printed; otherwise the argmax of the
                        // same probabilities picks the label.
                        if (details)
                        {
                            // F5 with the invariant culture always prints a '.' decimal point with
                            // five digits, e.g. 0.66524, whatever the machine's locale.
                            IEnumerable<string> scores_str = scores.Select(p => p.ToString("F5", CultureInfo.InvariantCulture));
                            sb.AppendLine($"{lineNumber}\t{string.Join("\t", scores_str)}");
                        }
                        else
                        {
                            // Strict > means that on a tie the earlier class wins; e.g. scores
                            // [0.1, 0.7, 0.2] give index 1, "neutral".
                            int maxIndex = 0;
                            float maxScore = float.MinValue;
                            for (int i = 0; i < scores.Length; i++)
                            {
                                if (scores[i] > maxScore)
                                {
                                    maxScore = scores[i];
                                    maxIndex = i;
                                }
                            }
                            sb.AppendLine($"{lineNumber}\t{sentimentClasses[maxIndex]}");
                        }
                    }
                    lineNumber++;
                }
            }
            result = sb.ToString();
        }
        }

        /// <summary>
        /// Pipeline for the Spanish model: tweet-style normalization, then its own metaspace BPE
        /// using the vocabulary and merge ranks read from tokenizer.json.
        /// </summary>
        private static class RobertuitoSentimentModel
        {
            /// <summary>
            /// Marks the start of each word in the vocabulary's tokens; every space in the text is
            /// replaced by it before tokenizing.
            /// </summary>
            private const char MetaChar = '▁';
            private const int MAX_TOKENS = 128; // the model's positions; a longer text is cut to them

            /// <summary>
            /// Needs only model.onnx and tokenizer.json; the vocabulary and merge list are both
            /// read from the tokenizer's "model" object.
            /// </summary>
            public static void LoadSentimentModel(string modelFolder, out InferenceSession onnxSession, out Dictionary<string, int> vocab, out Dictionary<(string, string), int> mergeRanks)
            {
                string modelPath = Path.Combine(modelFolder, "model.onnx");
                string tokenizerPath = Path.Combine(modelFolder, "tokenizer.json");

                // 1. Verify files exist
                if (!File.Exists(modelPath))
                    throw new FileNotFoundException("ONNX Model file not found at: " + modelPath);
                if (!File.Exists(tokenizerPath))
                    throw new FileNotFoundException("tokenizer.json not found in: " + modelFolder);

                // 2. Load ONNX Session
                onnxSession = new InferenceSession(modelPath);

                // 3. Parse tokenizer.json ONLY (Ignore merges.txt and vocab.json completely)
                var tokenizerJson = JObject.Parse(File.ReadAllText(tokenizerPath));
                // as JObject yields null both when "model" is absent and when it is not an object,
                // so both cases reach the exception below.
                JObject modelObject = tokenizerJson["model"] as JObject;

                if (modelObject == null)
                    throw new InvalidDataException("Invalid tokenizer.json format: Missing 'model' object.");

                // Load Vocab directly from tokenizer.json
                JObject vocabObject = modelObject["vocab"] as JObject;
                if (vocabObject == null)
                    throw new InvalidDataException("Invalid tokenizer.json format: Missing 'model.vocab'.");

                vocab = new Dictionary<string, int>();
                foreach (var prop in vocabObject.Properties())
                {
                    // ToObject<int> throws if a vocabulary value cannot be converted to an
                    // integer.
                    vocab[prop.Name] = prop.Value.ToObject<int>();
                }

                // Set the special token IDs expected by the model
                vocab["<s>"] = 0;
                // These assignments override whatever ids the file gave these strings: ids 0 and 2
                // must match the BOS and EOS added in AnalyseSentiment, and "<unk>" must exist for
                // TokenizeToIds.
                vocab["<pad>"] = 1;
                vocab["</s>"] = 2;
                vocab["<unk>"] = 3;
                vocab["<mask>"] = 4;

                // Load Merges directly from tokenizer.json
                JToken mergesToken = modelObject["merges"];
                if (mergesToken == null)
                    throw new InvalidDataException("Invalid tokenizer.json format: Missing 'model.merges'.");

                // A lower rank means higher merge priority; ApplyBpeMerges relies on this
                // ordering.
                mergeRanks = new Dictionary<(string, string), int>();

                // HuggingFace BPE merges are stored in the exact order they were learned.
                // The order in the JSON array (or list) is the "Rank" (0, 1, 2...).
                int rank = 0;
                // Only well-formed entries consume a rank, so a skipped entry does not leave a
                // gap; a repeated pair keeps the later, larger rank.
                foreach (JToken mergeItem in mergesToken.Children())
                {
                    string token1 = null;
                    string token2 = null;

                    // HuggingFace tokenizer.json format typically uses a single string with a space: "▁Fir st"
                    if (mergeItem.Type == JTokenType.String)
                    {
                        string mergeStr = mergeItem.ToString();
                        // Splits only at the first space, e.g. "▁Fir st" gives ("▁Fir", "st"); a
                        // string with no space yields one part and is skipped.
                        string[] parts = mergeStr.Split(new[] { ' ' }, 2); // Split at max 2 parts
                        if (parts.Length == 2)
                        {
                            token1 = parts[0];
                            token2 = parts[1];
                        }
                    }
                    // Fallback: If you parse an older format that stored merges as arrays ["▁Fir", "st"]
                    else if (mergeItem.Type == JTokenType.Array)
                    {
                        JArray arr = mergeItem as JArray;
                        // Only the first two elements are used; arrays with fewer are skipped.
                        if (arr != null && arr.Count >= 2)
                        {
                            token1 = arr[0].ToString();
                            token2 = arr[1].ToString();
                        }
                    }

                    if (token1 != null && token2 != null)
                    {
                        mergeRanks[(token1, token2)] = rank;
                        rank++;
                    }
                }
            }

            /// <summary>
            /// Cuts the text before every marker except one at index 0, so each word keeps its
            /// leading marker, e.g. "▁hola▁mundo" gives ["▁hola", "▁mundo"]; text without markers
            /// is one word, and empty text gives an empty list.
            /// </summary>
            private static List<string> SplitIntoMetaspaceWords(string text)
            {
                var result = new List<string>();
                if (string.IsNullOrEmpty(text)) return result;

                int start = 0;

                for (int i = 1; i < text.Length; i++)
                {
                    if (text[i] == MetaChar)
                    {
                        result.Add(text.Substring(start, i - start));
                        start = i;
                    }
                }

                // Add final segment
                result.Add(text.Substring(start));

                return result;
            }

            /// <summary>
            /// Splits by text elements rather than chars, so a surrogate pair or a base letter with
            /// combining marks stays one symbol; a symbol absent from the vocabulary later maps to
            /// "&lt;unk&gt;".
            /// </summary>
            private static List<string> SplitIntoSymbols(string word)
            {
                var result = new List<string>();
                var enumerator = System.Globalization.StringInfo.GetTextElementEnumerator(word);

                while (enumerator.MoveNext())
                {
                    result.Add((string)enumerator.Current);
                }
                return result;
            }

            /// <summary>
            /// Modifies and returns the list passed in, merging one pair per pass, e.g. symbols
            /// ▁,h,o,l with ranks (o,l)=2 and (▁,h)=5 become ▁,h,ol and then ▁h,ol.
            /// </summary>
            private static List<string> ApplyBpeMerges(List<string> symbols, Dictionary<(string, string), int> mergeRanks)
            {
                // Standard BPE loop: Keep merging adjacent symbols with the lowest rank until no merges remain.
                while (symbols.Count > 1)
                {
                    int bestRank = int.MaxValue;
                    // -1 means no adjacent pair has a rank; strict < keeps the leftmost pair when
                    // the same best pair occurs twice.
                    int bestIndex = -1;

                    // Find the pair with the highest priority (lowest rank)
                    for (int i = 0; i < symbols.Count - 1; i++)
                    {
                        var pair = (symbols[i], symbols[i + 1]);
                        if (mergeRanks.TryGetValue(pair, out int rank) && rank < bestRank)
                        {
                            bestRank = rank;
                            bestIndex = i;
                        }
                    }

                    // If no known merges exist left, break the loop
                    if (bestIndex == -1) break;

                    // Merge the best pair together and clean up
                    symbols[bestIndex] = symbols[bestIndex] + symbols[bestIndex + 1];
                    symbols.RemoveAt(bestIndex + 1);
                }

                return symbols;
            }

            /// <summary>
            /// Produces exactly one id per final BPE token; any token missing from the vocabulary
            /// becomes the "&lt;unk&gt;" id, which the loader always sets.
            /// </summary>
            private static List<int> TokenizeToIds(string text, Dictionary<string, int> vocab, Dictionary<(string, string), int> mergeRanks)
            {
                var tokenIds = new List<int>();
                int unkId = vocab["<unk>"];

                // 1. Split text into metaspace words first
                var words = SplitIntoMetaspaceWords(text);

                foreach (var word in words)
                {
                    // 2. Split each word into initial characters
                    var symbols = SplitIntoSymbols(word);

                    // 3. Apply BPE merging rules
                    var finalTokens = ApplyBpeMerges(symbols, mergeRanks);

                    // 4. Map resulting tokens to IDs
                    foreach (var token in finalTokens)
                    {
                        if (vocab.TryGetValue(token, out int tokenId))
                        {
                            tokenIds.Add(tokenId);
                        }
                        else
                        {
                            tokenIds.Add(unkId); // OOV fallback
                        }
                    }
                }

                return tokenIds;
            }

            /// <summary>
            /// Same table format as the English pipeline, but the label without details is taken
            /// from the raw logits.
            /// </summary>
            public static void AnalyseSentiment(string[] input, InferenceSession onnxSession, Dictionary<string, int> vocab, Dictionary<(string, string), int> mergeRanks, bool details, out string result)
            {
                var sb = new StringBuilder();
                string[] sentimentClasses = { "negative", "neutral", "positive" };

                if (details)
                    sb.AppendLine("ID\t" + string.Join("\t", sentimentClasses));
                else
                    sb.AppendLine("ID\tsentiment");

                int lineNumber = 1;
                foreach (string text in input)
                {
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        // Preprocess
                        string processedText = PreprocessTweetText(text);

                        // Tokenize (Prepend a space to leverage the metaspace marker at the start)
                        string bpeText = ConvertToBpeBytes(" " + processedText);
                        // The leading space becomes a marker, so the first word is tokenized like
                        // the others, e.g. "hola mundo" turns into "▁hola▁mundo".
                        var tokenIds = TokenizeToIds(bpeText, vocab, mergeRanks);

                        // Build input_ids with special tokens
                        var token_ids = new List<long> { 0 /* BOS ID */};
                        // Truncation to 126 ids happens before ids 0 and 2 are filtered out, so
                        // the final length is at most 128 and may be shorter when those ids occur.
                        foreach (int id in tokenIds.Take(MAX_TOKENS - 2))
                        {
                            switch (id)
                            {
                                case 0: // Skip BOS when adding
                                    break;
                                case 2: // Skip EOS when adding
                                    break;
                                default:
                                    token_ids.Add(id);
                                    break;
                            }
                        }
                        token_ids.Add(2 /* EOS ID */);

                        // 5. Create ONNX Tensors
                        int seqLen = token_ids.Count;
                        var inputIdsTensor = new DenseTensor<long>(new[] { 1, seqLen });
                        var attentionMaskTensor = new DenseTensor<long>(new[] { 1, seqLen });

                        for (int i = 0; i < seqLen; i++)
                        {
                            inputIdsTensor[0, i] = token_ids[i];
                            attentionMaskTensor[0, i] = 1;
                        }

                        // 6. Run Inference
                        var onnxInputs = new List<NamedOnnxValue>
                        {
                            NamedOnnxValue.CreateFromTensor("input_ids", inputIdsTensor),
                            NamedOnnxValue.CreateFromTensor("attention_mask", attentionMaskTensor)
                        };

                        using (var outputs = onnxSession.Run(onnxInputs))
                        {
                            var logits = outputs.First().AsTensor<float>();

                            // 7. Format output based on 'details' flag
                            if (details)
                            {
                                // Probabilities are computed only when printed; the label branch
                                // below compares logits directly, which picks the same class
                                // because softmax preserves order.
                                var probs = Softmax(logits, sentimentClasses.Length);
                                IEnumerable<string> scores_str = probs.Select(p => p.ToString("F5", CultureInfo.InvariantCulture));
                                sb.AppendLine($"{lineNumber}\t{string.Join("\t", scores_str)}");
                            }
                            else
                            {
                                int maxIndex = 0;
                                float maxScore = float.MinValue;
                                // Reads the first three logits of row 0; strict > makes the
                                // earlier class win ties.
                                for (int i = 0; i < sentimentClasses.Length; i++)
                                {
                                    float score = logits[0, i];
                                    if (score > maxScore)
                                    {
                                        maxScore = score;
                                        maxIndex = i;
                                    }
                                }
                                sb.AppendLine($"{lineNumber}\t{sentimentClasses[maxIndex]}");
                            }
                        }
                        lineNumber++;
                    }
                }
                result = sb.ToString();
            }

            /// <summary>
            /// Example: "Holaaaa   amigooo!!!" becomes "holaa amigoo!!", since runs of three or
            /// more equal characters, spaces included, shrink to two and the remaining whitespace
            /// run then shrinks to one space.
            /// </summary>
            private static string PreprocessTweetText(string text)
            {
                // AnalyseSentiment already skips blank texts, so this guard only matters for other
                // callers.
                if (string.IsNullOrWhiteSpace(text))
                    return string.Empty;

                // Normalization advice
                text = text.Normalize(NormalizationForm.FormKC);

                // Lowercase + trim
                text = text.ToLowerInvariant().Trim();

                // Collapse extreme repetitions: 3+ duplicates -> 2
                text = Regex.Replace(text, @"(.)\1{2,}", "$1$1");

                // Collapse multiple spaces
                text = Regex.Replace(text, @"\s+", " ");

                return text.Trim();
            }

            /// <summary>
            /// Only ' ' is replaced; the preprocessing step has already collapsed every whitespace
            /// run into one space, so each word boundary becomes exactly one marker.
            /// </summary>
            private static string ConvertToBpeBytes(string text)
            {
                // BPE metaspace token marker when text starts with a word
                return text.Replace(' ', MetaChar);
            }
        }

        /// <summary>
        /// Subtracting the largest logit keeps Math.Exp from overflowing without changing the
        /// result; e.g. logits [2, 1, 0] give exponentials [1, 0.3679, 0.1353], sum 1.5032,
        /// probabilities [0.6652, 0.2447, 0.0900].
        /// </summary>
        private static float[] Softmax(Tensor<float> logits, int count)
        {
            float[] scores = new float[count];
            // Only the first count values of row 0 are read, so the tensor's first row must hold
            // at least count logits.
            float maxScore = float.MinValue;

            for (int i = 0; i < count; i++)
            {
                if (logits[0, i] > maxScore)
                    maxScore = logits[0, i];
            }

            float sum = 0f;
            for (int i = 0; i < count; i++)
            {
                scores[i] = (float)Math.Exp(logits[0, i] - maxScore);
                sum += scores[i];
            }

            for (int i = 0; i < count; i++)
                scores[i] /= sum;

            return scores;
        }
    }
}
