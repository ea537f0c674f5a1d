/*
 * Classifies the emotion of short texts locally with ONNX models. English texts go through one of
 * four transformer models, and Spanish texts go through one model that uses its own BPE tokenizer.
 * A caller first calls a LoadModel overload, which checks the model folder under the resources
 * path and returns an inference session plus tokenizer data. The caller then passes those objects,
 * with the same model name and language, to the matching Analyse overload. Each nested model class
 * encodes every non-blank text, runs the session once per text and writes one tab-separated row;
 * detailed rows are then reordered into a fixed column order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using RENRENIA.data;
using System.Reflection;
using System.IO;
using System.IO.Compression;

using System.Text.RegularExpressions;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;
using Microsoft.ML.Tokenizers;

namespace LocalAI
{
    /// <summary>
    /// Nothing is cached between calls. The caller must keep the session and tokenizer data that
    /// LoadModel returns and hand them back to Analyse, and the model string chooses the nested
    /// class both times, so it must be the same in both calls.
    /// </summary>
    public class Emotion
    {
        /// <summary>
        /// Loads the models for emotion recognition in the English language.
        /// </summary>
        /// <param name="model">Model name to be used.</param>
        /// <param name="language">Language to be used.</param>
        /// <param name="resourcesPath">The path for resources of the DSItem.</param>
        /// <param name="onnxSession">ONNX Inference Session used by the models.</param>
        /// <param name="tokenizer">Tokenizer to be used by the model.</param>
        public static void LoadModel(string model, string language, string resourcesPath, out InferenceSession onnxSession, out Tokenizer tokenizer)
        {
            // Out parameters write straight into the caller's variables, so clearing them first
            // means the caller holds nulls rather than old values when a check below throws.
            onnxSession = null;
            tokenizer = null;

            // The language code is checked before the model name, so only "eng" passes here;
            // Spanish input must use the other overload.
            if (language != "eng")
            {
                throw new ArgumentException("Only an English model is allowed with this method.");
            }
            

            // resourcesPath is joined to the plugin folder by plain concatenation, so it must
            // already end with a backslash. The model name then becomes the folder name: "res\\"
            // with "bert-base-uncased-emotion" gives
            // res\others\plugins\onnx\bert-base-uncased-emotion.
            string localModelPath = Path.Combine(resourcesPath + "others\\plugins\\onnx\\", model);  
            // Each case only checks that the folder exists. The files inside it are checked by the
            // nested loader, which throws its own ArgumentException naming the file that is
            // missing.
            switch (model)
            {
                case "albert-base-v2-emotion":
                    if (!Directory.Exists(localModelPath))
                    {
                        throw new ArgumentException("The method 'LoadModel' needs the plugin 'ONNX Albert base v2 emotion', which is not installed in TexMiLAB." + Environment.NewLine + "Please, go to Plugins Admin and install the plugin.");
                    }
                    AlbertBaseEmotionModel.LoadEmotionModel(localModelPath, out onnxSession, out tokenizer);
                    break;
                case "bert-base-uncased-emotion":
                    if (!Directory.Exists(localModelPath))
                    {
                        throw new ArgumentException("The method 'LoadModel' needs the plugin 'ONNX BERT base uncased emotion', which is not installed in TexMiLAB." + Environment.NewLine + "Please, go to Plugins Admin and install the plugin.");
                    }
                    BertBaseUncasedEmotionModel.LoadEmotionModel(localModelPath, out onnxSession, out tokenizer);
                    break;
                case "distilbert-base-uncased-emotion":
                    if (!Directory.Exists(localModelPath))
                    {
                        throw new ArgumentException("The method 'LoadModel' needs the plugin 'ONNX Distilbert base uncased emotion', which is not installed in TexMiLAB." + Environment.NewLine + "Please, go to Plugins Admin and install the plugin.");
                    }
                    DistilbertBaseUncasedEmotionModel.LoadEmotionModel(localModelPath, out onnxSession, out tokenizer);
                    break;
                case "roberta-base-emotion":
                    if (!Directory.Exists(localModelPath))
                    {
                        throw new ArgumentException("The method 'LoadModel' needs the plugin 'ONNX RoBERTa base emotion', which is not installed in TexMiLAB." + Environment.NewLine + "Please, go to Plugins Admin and install the plugin.");
                    }
                    RobertaBaseEmotionModel.LoadEmotionModel(localModelPath, out onnxSession, out tokenizer);
                    break;
                // Any name other than the four English models is rejected after the path is built
                // but before anything is read from disk.
                default:
                    throw new ArgumentException("This emotion-recognition model is not allowed.");
            }
}
        /// <summary>
        /// Loads the model for emotion recognition in the Spanish language.
        /// </summary>
        /// <param name="model">Model name to be used.</param>
        /// <param name="language">Language to be used.</param>
        /// <param name="resourcesPath">The path for resources of the DSItem.</param>
        /// <param name="onnxSession">ONNX Inference Session used by the models.</param>
        /// <param name="vocab">Vocabulary of the tokenizer.</param>
        /// <param name="mergeRanks">Merges ranks of the tokenizer.</param>
        public static void LoadModel(string model, string language, string resourcesPath, out InferenceSession onnxSession, out Dictionary<string, int> vocab, out Dictionary<(string, string), int> mergeRanks)
        {        
            onnxSession = null;
            vocab = null;

            // Only "spa" passes here. vocab and onnxSession are cleared before this check, and
            // mergeRanks just after it.
            if (language != "spa")
            {
                throw new ArgumentException("Only a Spanish model is allowed with this method.");
            }

            mergeRanks = null;

            string localModelPath = Path.Combine(resourcesPath + "others\\plugins\\onnx\\", model);

            // This is the single Spanish model. Its loader returns a plain vocabulary and merge
            // ranks instead of a Tokenizer, because the nested class tokenizes with its own BPE
            // code.
            if (model == "robertuito-emotion-analysis")
            {
                if (!Directory.Exists(localModelPath))
                {
                    throw new ArgumentException("The method 'LoadModel' needs the plugin 'ONNX RoBERTuito emotion analysis', which is not installed in TexMiLAB." + Environment.NewLine + "Please, go to Plugins Admin and install the plugin.");
                }
                RobertuitoEmotionModel.LoadEmotionModel(localModelPath, out onnxSession, out vocab, out mergeRanks);
            }
            else
            {
                throw new ArgumentException("This emotion-recognition model is not allowed.");
            }
        }
        /// <summary>
        /// Emotion analysis in the English language. Needs the model to be loaded before.
        /// </summary>
        /// <param name="texts">Texts for the analysis.</param>
        /// <param name="model">Model name to be used.</param>
        /// <param name="language">Language to be used.</param>
        /// <param name="details">If 'true', the details of the analysis are returned.</param>
        /// <param name="onnxSession">ONNX Inference Session used by the models.</param>
        /// <param name="tokenizer">Tokenizer to be used by the model.</param>
        /// <param name="result">Result of the analysis.</param>
        public static void Analyse(string[] texts, string model, string language, bool details, InferenceSession onnxSession, Tokenizer tokenizer, out string result)
        {
            // result is set before the checks, so the caller sees an empty string when one of them
            // throws.
            result = "";

            if (language != "eng")
            {
                throw new ArgumentException("Only an English model is allowed with this method.");
            }

            // Each case assumes the tokenizer built by its own loader: an ALBERT vocabulary
            // rewritten as WordPiece, a WordPiece vocab.txt, or a BPE vocabulary with merges. The
            // name must therefore match the one given to LoadModel.
            switch (model)
            {
                case "albert-base-v2-emotion":
                    AlbertBaseEmotionModel.AnalyseEmotion(texts, onnxSession, tokenizer, details, out result);
                    break;
                case "bert-base-uncased-emotion":
                    BertBaseUncasedEmotionModel.AnalyseEmotion(texts, onnxSession, tokenizer, details, out result);
                    break;
                case "distilbert-base-uncased-emotion":
                    DistilbertBaseUncasedEmotionModel.AnalyseEmotion(texts, onnxSession, tokenizer, details, out result);
                    break;
                case "roberta-base-emotion":
                    RobertaBaseEmotionModel.AnalyseEmotion(texts, onnxSession, tokenizer, details, out result);
                    break;
                default:
                    throw new ArgumentException("This emotion-recognition model is not allowed.");
            }

            // Only detailed output has a column per emotion. Short output has just ID and emotion,
            // so it is returned in the order the model class wrote it.
            if (details)
            {
                // The English classes write scores in model order (sadness, joy, love, anger,
                // fear, surprise); this list puts ID first and then the six emotions
                // alphabetically.
                var desiredColumnOrder = new List<string>
                {
                    "ID",
                    "anger",
                    "fear",
                    "joy",
                    "love",
                    "sadness",
                    "surprise"
                };

                result = reorderColumns(result, desiredColumnOrder);
            }
        }
        /// <summary>
        /// Emotion analysis in the Spanish language. Needs the model to be loaded before.
        /// </summary>
        /// <param name="texts">Texts for the analysis.</param>
        /// <param name="model">Model name to be used.</param>
        /// <param name="language">Language to be used.</param>
        /// <param name="details">If 'true', the details of the analysis are returned.</param>
        /// <param name="onnxSession">ONNX Inference Session used by the models.</param>
        /// <param name="vocab">Vocabulary of the tokenizer.</param>
        /// <param name="mergeRanks">Merges ranks of the tokenizer.</param>
        /// <param name="result">Result of the analysis.</param>
        public static void Analyse(string[] texts, string model, string language, bool details, InferenceSession onnxSession, Dictionary<string, int> vocab, Dictionary<(string, string), int> mergeRanks, out string result)
        {
            result = "";

            if (language != "spa")
            {
                throw new ArgumentException("Only a Spanish model is allowed with this method.");
            }

            if (model == "robertuito-emotion-analysis")
            {
                // The dictionaries are passed through unchanged. An unmatched model name throws
                // before any inference is run.
                RobertuitoEmotionModel.AnalyseEmotion(texts, onnxSession, vocab, mergeRanks, details, out result);
            }
            else
            {
                throw new ArgumentException("This emotion-recognition model is not allowed.");
            }

            if (details)
            {
                // The Spanish class writes others, joy, sadness, anger, surprise, disgust and
                // fear. This order puts the six named emotions alphabetically after ID and moves
                // others to the end.
                var desiredColumnOrder = new List<string>
                {
                    "ID",
                    "anger",
                    "disgust",
                    "fear",
                    "joy",
                    "sadness",
                    "surprise",
                    "others"
                };

                result = reorderColumns(result, desiredColumnOrder);
            }
        }
        /// <summary>
        /// Reorder the columns of a data table in comma-separated values.
        /// </summary>
        /// <param name="result">Data table in comma-separated values.</param>
        /// <param name="desiredColumnOrder">Desired order.</param>
        /// <returns>Data table with the desired column order.</returns>
        private static string reorderColumns(string result, List<string> desiredColumnOrder)
        {
            // The tab-separated analysis text is parsed into a DataTable by
            // DataMisc.ConvertCSVToTable, whose header line supplies the column names used below.
            DataMisc.ConvertCSVToTable(result, out DataTable dataTableResult);
            // A table that failed to parse, or a missing order list, gives an empty string rather
            // than the input unchanged.
            if (dataTableResult == null || desiredColumnOrder == null) return "";

            // Loop through the desired order
            for (int targetIndex = 0; targetIndex < desiredColumnOrder.Count; targetIndex++)
            {
                // Each named column is moved to its target index in turn, and SetOrdinal shifts
                // the columns between. With the header ID, sadness, joy, love, anger, fear,
                // surprise: anger goes to 1, then fear to 2, giving ID, anger, fear, sadness, joy,
                // love, surprise. Joy then goes to 3 and love to 4, and sadness and surprise are
                // already at 5 and 6.
                string columnName = desiredColumnOrder[targetIndex];

                // A name missing from the table is skipped without error, and the column that ends
                // up at that index stays where it is.
                if (dataTableResult.Columns.Contains(columnName))
                {
                    DataColumn column = dataTableResult.Columns[columnName];

                    if (column.Ordinal != targetIndex)
                    {
                        column.SetOrdinal(targetIndex);
                    }
                }
            }

            // The reordered table is written back to text by Datatable.ConvertToString, and that
            // text is what Analyse returns.
            Datatable.ConvertToString(dataTableResult, out result);

            return result;
        }
        /// <summary>
        /// Applies the Softmax activation function. 
        /// </summary>
        /// <param name="logits">Logits.</param>
        /// <param name="count">Size of the vector.</param>
        /// <returns>Vector of probability distribution.</returns>
        static float[] Softmax(Tensor<float> logits, int count)
        {
            // Only row 0 of the logits tensor is read, which matches the single-text batches built
            // by every AnalyseEmotion, and only its first count values are used.
            float[] result = new float[count];
            // The largest logit is subtracted before Math.Exp, so each exponent is at most zero
            // and large logits cannot overflow to infinity. The shift cancels out in the division,
            // so the probabilities are unchanged.
            float max = float.MinValue;

            for (int i = 0; i < count; i++)
                if (logits[0, i] > max) max = logits[0, i];

            float sum = 0f;
            for (int i = 0; i < count; i++)
            {
                // Example with logits 2, 1 and 0: max is 2, the terms are 1, 0.3679 and 0.1353,
                // the sum is 1.5032, and the results are about 0.665, 0.245 and 0.090.
                result[i] = (float)Math.Exp(logits[0, i] - max);
                sum += result[i];
            }

            // The term for the largest logit is exp(0) = 1, so for any positive count the sum is
            // at least 1 and the division is never by zero.
            for (int i = 0; i < count; i++)
                result[i] /= sum;

            return result;
        }
        /// <summary>
        /// Turns the ▁-marked vocabulary from tokenizer.json into a WordPiece-style list for
        /// BertTokenizer. It then splits text itself and replaces the ids of lone punctuation marks
        /// with fixed ones.
        /// </summary>
        static class AlbertBaseEmotionModel
        {
            private const int MAX_TOKENS = 512; // the model's positions; a longer text is cut to them

            public static void LoadEmotionModel(string modelFolder, out InferenceSession onnxSession, out Tokenizer tokenizer)
            {

                // model.onnx and tokenizer.json must both be in the folder. A missing one throws
                // before any session is created.
                string modelPath = Path.Combine(modelFolder, "model.onnx");
                string tokenizerJsonPath = Path.Combine(modelFolder, "tokenizer.json");

                if (!File.Exists(modelPath))
                {
                    throw new ArgumentException($"ONNX Model missing: {modelPath}");
                }
                if (!File.Exists(tokenizerJsonPath))
                {
                    throw new ArgumentException($"tokenizer.json missing: {tokenizerJsonPath}");
                }

                onnxSession = new InferenceSession(modelPath);

                // The JSON is read as dynamic. model.vocab is expected to be a list whose items
                // hold the token at position 0; any further elements of an item are ignored. A
                // missing model or vocab section throws.
                dynamic tokenizerJson = JsonConvert.DeserializeObject(File.ReadAllText(tokenizerJsonPath, Encoding.UTF8));
                dynamic vocabSection = null;
                if (tokenizerJson != null && tokenizerJson.model != null)
                {
                    vocabSection = tokenizerJson.model.vocab;
                }
                if (vocabSection == null) throw new ArgumentException("Could not parse 'model.vocab' from tokenizer.json");

                // Tokens already written are tracked without regard to case, so two entries that
                // differ only in case count as duplicates.
                var allTokens = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                // The converted vocabulary is written one token per line into memory, the layout
                // BertTokenizer.Create reads, where a token's line number is its id.
                var ms = new MemoryStream();
                // leaveOpen keeps the MemoryStream usable after the writer is disposed.
                // UTF8Encoding(false) writes no byte-order mark that would otherwise stick to the
                // front of the first token.
                using (var writer = new StreamWriter(ms, new System.Text.UTF8Encoding(false), 1024, leaveOpen: true))
                {
                    // index counts the lines written. It is used only to make duplicate
                    // placeholders unique.
                    int index = 0;
                    foreach (var item in vocabSection)
                    {
                        if (item != null && item.Count > 0)
                        {
                            string rawToken = null;
                            if (item[0] != null)
                            {
                                rawToken = item[0].ToString();
                            }
                            // An item whose token is null or empty writes no line.
                            if (string.IsNullOrEmpty(rawToken)) continue;

                            string apertiumToken = rawToken;

                            // <pad> and <unk> become [PAD] and [UNK], and other tokens starting
                            // with < or [ are kept as they are. A ▁ or space prefix marks a word
                            // start and is removed, so "▁happy" becomes "happy" and a lone "▁"
                            // becomes [SPACE]. Any other piece continues a word and gets ##, so
                            // "ing" becomes "##ing".
                            if (apertiumToken == "<pad>") apertiumToken = "[PAD]";
                            else if (apertiumToken == "<unk>") apertiumToken = "[UNK]";
                            else if (apertiumToken.StartsWith("<") == false && apertiumToken.StartsWith("[") == false)
                            {
                                if (apertiumToken.StartsWith("▁") || apertiumToken.StartsWith(" "))
                                {
                                    apertiumToken = apertiumToken.Length > 1 ? apertiumToken.Substring(1) : "[SPACE]";
                                }
                                else
                                {
                                    apertiumToken = "##" + apertiumToken;
                                }
                            }

                            // A repeat is written as a unique "##dup_N" line instead of being
                            // dropped, so it still fills a line and the tokens after it keep their
                            // line numbers. For example, a second "happy" at index 500 is written
                            // as ##dup_500.
                            if (allTokens.Contains(apertiumToken))
                            {
                                apertiumToken = $"##dup_{index}";
                            }
                            else
                            {
                                allTokens.Add(apertiumToken);
                            }

                            writer.WriteLine(apertiumToken);
                            index++;
                        }
                    }
                    writer.Flush();
                }

                // The stream is rewound so BertTokenizer.Create reads the vocabulary from the
                // first line, not from the end of the written data.
                ms.Position = 0;

                tokenizer = BertTokenizer.Create(ms);
            }

            private static List<string> PreTokenizeToWords(string text)
            {
                var words = new List<string>();
                // Empty or null text gives an empty list. For "i'm ok!" the result is the five
                // items i, ', m, ok and !.
                if (string.IsNullOrEmpty(text)) return words;

                var current = new StringBuilder();

                foreach (char c in text)
                {
                    // Punctuation here covers the four ASCII ranges of printable non-alphanumeric
                    // characters, so symbols such as $, + and ~ count too. It also covers any
                    // Unicode category whose name ends in Punctuation, such as dash, quote and
                    // bracket marks.
                    bool isPunct = (c >= 33 && c <= 47) || (c >= 58 && c <= 64) || (c >= 91 && c <= 96) || (c >= 123 && c <= 126) ||
                                   System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c).ToString().EndsWith("Punctuation");

                    if (isPunct)
                    {
                        if (current.Length > 0)
                        {
                            words.Add(current.ToString());
                            current.Clear();
                        }
                        // A punctuation character first closes any word in progress and then
                        // becomes an item of its own.
                        words.Add(c.ToString());
                    }
                    else if (char.IsWhiteSpace(c))
                    {
                        // Whitespace only ends a word in progress and is never emitted.
                        if (current.Length > 0)
                        {
                            words.Add(current.ToString());
                            current.Clear();
                        }
                    }
                    else
                    {
                        current.Append(c);
                    }
                }

                // A final word with no space or punctuation after it is added here.
                if (current.Length > 0) words.Add(current.ToString());
                return words;
            }

            private static void EncodeSegmentToIds(Tokenizer tokenizer, string segment, List<long> targetList)
            {
                // Each segment from PreTokenizeToWords is encoded on its own, with the tokenizer's
                // own pre-tokenization and normalization applied.
                var rawIds = tokenizer.EncodeToIds(segment, considerPreTokenization: true, considerNormalization: true);

                // This is the same punctuation test as in PreTokenizeToWords, applied only to
                // one-character segments.
                bool isSolidPunct = segment.Length == 1 && ((segment[0] >= 33 && segment[0] <= 47) || (segment[0] >= 58 && segment[0] <= 64) || (segment[0] >= 91 && segment[0] <= 96) || (segment[0] >= 123 && segment[0] <= 126) || System.Globalization.CharUnicodeInfo.GetUnicodeCategory(segment[0]).ToString().EndsWith("Punctuation"));

                // When a lone punctuation mark comes back as the single id 1, a fixed id from
                // ResolvePunctuationTokenId is appended instead; "!" returned as [1] is appended
                // as 183. If the mark has no fixed id, the resolver also returns 1 and the raw ids
                // are kept.
                if (rawIds.Count == 1 && rawIds[0] == 1 && isSolidPunct)
                {
                    int correctPunctId = ResolvePunctuationTokenId(segment[0]);
                    if (correctPunctId != 1)
                    {
                        targetList.Add(correctPunctId);
                        return;
                    }
                }

                foreach (var id in rawIds)
                {
                    // Ids 0, 2 and 3 are dropped from every segment, and AnalyseEmotion places 2
                    // at the start and 3 at the end of the whole sequence itself. Id 1 is not
                    // dropped.
                    if (id == 0 || id == 2 || id == 3)
                    {
                        continue;
                    }

                    targetList.Add(id);
                }
            }

            private static int ResolvePunctuationTokenId(char c)
            {
                // Eleven punctuation marks have fixed ids. Any other character returns 1, the same
                // value EncodeSegmentToIds treats as no match.
                switch (c)
                {
                    case '.': return 9;    // "."
                    case ',': return 15;   // ","
                    case '?': return 60;   // "?"
                    case '!': return 183;  // "!"
                    case '\'': return 31;   // "'"
                    case '"': return 67;   // "\""
                    case '-': return 45;   // "-"
                    case ';': return 143;  // ";"
                    case ':': return 153;  // ":"
                    case '(': return 112;  // "("
                    case ')': return 115;  // ")"
                    default: return 1;
                }
            }

            public static void AnalyseEmotion(string[] input, InferenceSession onnxSession, Tokenizer tokenizer, bool details, out string result)
            {
                var sb = new StringBuilder();
                // Score columns follow this array, which must match the order of the model's
                // outputs, because Softmax is indexed by the same positions.
                string[] labels = { "sadness", "joy", "love", "anger", "fear", "surprise" };

                // Both forms start with a tab-separated header. Detailed rows hold one score per
                // label; short rows hold the winning label's name.
                if (details) sb.AppendLine("ID\t" + string.Join("\t", labels));
                else sb.AppendLine("ID\temotion");

                // counter numbers only the texts actually analysed. Blank or null entries are
                // skipped without a row, so inputs "good", "" and "bad" give rows 1 and 2.
                int counter = 1;

                foreach (string txt in input)
                {
                    if (string.IsNullOrWhiteSpace(txt)) continue;

                    // Text is trimmed and lower-cased with the invariant culture before splitting,
                    // so the result does not depend on the current culture.
                    string cleanText = txt.Trim().ToLowerInvariant();
                    var words = PreTokenizeToWords(cleanText);

                    // Id 2 opens every sequence. The segment loop below never adds 2 or 3, so
                    // these appear only as the frame.
                    var encodedIds = new List<long> { 2L };

                    foreach (var w in words)
                    {
                        EncodeSegmentToIds(tokenizer, w, encodedIds);
                    }

                    // Take keeps the leading 2 and at most 510 content ids. The end id 3 then
                    // brings the length to at most 512.
                    encodedIds = encodedIds.Take(MAX_TOKENS - 1).ToList();
                    encodedIds.Add(3L);

                    int seqLen = encodedIds.Count;

                    // Each text runs as a batch of one with shape [1, seqLen]. Nothing is padded,
                    // so every attention mask value is 1, and token types are all 0 for the single
                    // segment.
                    var inputIds = new DenseTensor<long>(new[] { 1, seqLen });
                    var attentionMask = new DenseTensor<long>(new[] { 1, seqLen });
                    var tokenTypeIds = new DenseTensor<long>(new[] { 1, seqLen });

                    for (int i = 0; i < seqLen; i++)
                    {
                        inputIds[0, i] = encodedIds[i];
                        attentionMask[0, i] = 1L;
                        tokenTypeIds[0, i] = 0L;
                    }

                    // The names must match the inputs of the ONNX graph. This model takes all
                    // three.
                    var onnxInputs = new List<NamedOnnxValue>
                    {
                        NamedOnnxValue.CreateFromTensor("input_ids", inputIds),
                        NamedOnnxValue.CreateFromTensor("attention_mask", attentionMask),
                        NamedOnnxValue.CreateFromTensor("token_type_ids", tokenTypeIds)
                    };

                    using (var results = onnxSession.Run(onnxInputs))
                    {
                        // The first output is read as the logits, and Softmax uses the first six
                        // values of its first row.
                        var logits = results.First().AsTensor<float>();
                        var probabilities = Softmax(logits, labels.Length);

                        if (details)
                        {
                            // Scores use five decimals with the invariant culture, so the decimal
                            // separator is always a dot, as in 0.91234.
                            var formattedScores = probabilities.Select(p => p.ToString("F5", CultureInfo.InvariantCulture));
                            sb.AppendLine($"{counter}\t{string.Join("\t", formattedScores)}");
                        }
                        else
                        {
                            // The comparison is strict, so on a tie the label earlier in the array
                            // wins.
                            int bestIndex = 0;
                            float maxProb = float.MinValue;
                            for (int j = 0; j < probabilities.Length; j++)
                                if (probabilities[j] > maxProb) { maxProb = probabilities[j]; bestIndex = j; }

                            sb.AppendLine($"{counter}\t{labels[bestIndex]}");
                        }
                    }
                    counter++;
                }
                result = sb.ToString();
            }
        }

        /// <summary>
        /// Uses a WordPieceTokenizer built from vocab.txt. Text is split with a regex, and common
        /// punctuation marks are sent straight to fixed ids.
        /// </summary>
        static class BertBaseUncasedEmotionModel
        {
            private const int MAX_TOKENS = 512; // the model's positions; a longer text is cut to them

            public static void LoadEmotionModel(string modelFolder, out InferenceSession onnxSession, out Tokenizer tokenizer)
            {
                // model.onnx and vocab.txt must both be present. Each missing file throws with its
                // own path.
                string modelPath = Path.Combine(modelFolder, "model.onnx");
                string vocabPath = Path.Combine(modelFolder, "vocab.txt");

                if (!File.Exists(modelPath))
                {
                    throw new ArgumentException($"ONNX Model file not found at: {modelPath}");
                }
                if (!File.Exists(vocabPath))
                {
                    throw new ArgumentException($"BERT Vocab file missing at: {vocabPath}");
                }

                onnxSession = new InferenceSession(modelPath);
                tokenizer = WordPieceTokenizer.Create(vocabPath);
            }

            /// <summary>
            /// These fixed ids are used instead of the tokenizer for one-character matches. The
            /// same table is repeated in the DistilBERT class.
            /// </summary>
            private static readonly Dictionary<char, long> PunctuationToBertId = new Dictionary<char, long>
            {
                { '.', 1012L }, { ',', 1010L }, { '!', 999L }, { '?', 1029L }, { '-', 1011L },
                { '\'', 1005L }, { '"', 1000L }, { ':', 1024L }, { ';', 1025L }, { '(', 1006L }, { ')', 1007L }
            };

            private static List<long> TokenizeWithPunctuationParity(Tokenizer tokenizer, string text)
            {
                var resultIds = new List<long>();

                // Split whitespace and punctuation boundaries
                var pattern = @"\w+|[^\w\s]";
                // \w+ takes runs of letters, digits and underscores, and [^\w\s] takes every other
                // non-space character alone, so "wow!!" becomes wow, ! and !.
                var matches = Regex.Matches(text, pattern);

                foreach (Match match in matches)
                {
                    string token = match.Value;

                    // Only one-character matches are looked up. A character missing from the
                    // table, such as "*", still goes to the tokenizer.
                    if (token.Length == 1 && PunctuationToBertId.TryGetValue(token[0], out long staticId))
                    {
                        resultIds.Add(staticId);
                    }
                    else
                    {
                        var encoded = tokenizer.EncodeToIds(token, considerPreTokenization: true, considerNormalization: true);
                        foreach (int id in encoded)
                        {
                            // 101, 102 and 0 are removed from each piece, because AnalyseEmotion
                            // adds 101 and 102 once around the whole text. All other ids are kept.
                            if (id != 101 && id != 102 && id != 0)
                            {
                                resultIds.Add(id);
                            }
                        }
                    }
                }
                return resultIds;
            }

            public static void AnalyseEmotion(string[] input, InferenceSession onnxSession, Tokenizer tokenizer, bool details, out string result)
            {
                var sb = new StringBuilder();
                string[] labels = { "sadness", "joy", "love", "anger", "fear", "surprise" };

                if (details) sb.AppendLine("ID\t" + string.Join("\t", labels));
                else sb.AppendLine("ID\temotion");

                int counter = 1;

                foreach (string txt in input)
                {
                    if (string.IsNullOrWhiteSpace(txt)) continue;

                    // Text is lower-cased before tokenizing and trimmed, so surrounding whitespace
                    // never reaches the regex.
                    string cleanText = txt.Trim().ToLowerInvariant();

                    // Process through the parity matching engine
                    var bertIds = TokenizeWithPunctuationParity(tokenizer, cleanText);

                    // CLS = 101, SEP = 102
                    var finalIds = new List<long> { 101L };
                    // Up to 510 content ids fit between 101 and 102, so seqLen is at most 512. A
                    // text of 600 ids keeps only its first 510.
                    finalIds.AddRange(bertIds.Take(MAX_TOKENS - 2));
                    finalIds.Add(102L);

                    int seqLen = finalIds.Count;
                    var iTensor = new DenseTensor<long>(new[] { 1, seqLen });
                    var aMask = new DenseTensor<long>(new[] { 1, seqLen });
                    // This model also takes token_type_ids, all 0 for the single segment, with
                    // every attention mask value set to 1 since nothing is padded.
                    var tTypes = new DenseTensor<long>(new[] { 1, seqLen });

                    for (int i = 0; i < seqLen; i++)
                    {
                        iTensor[0, i] = finalIds[i];
                        aMask[0, i] = 1L;
                        tTypes[0, i] = 0L;
                    }

                    var onnxIns = new List<NamedOnnxValue>
                    {
                        NamedOnnxValue.CreateFromTensor("input_ids", iTensor),
                        NamedOnnxValue.CreateFromTensor("attention_mask", aMask),
                        NamedOnnxValue.CreateFromTensor("token_type_ids", tTypes)
                    };

                    using (var results = onnxSession.Run(onnxIns))
                    {
                        var logits = results.First().AsTensor<float>();
                        // Softmax reads the first six logits of row 0, in the label order above.
                        var probabilities = Softmax(logits, labels.Length);

                        if (details)
                        {
                            var formattedScores = probabilities.Select(p => p.ToString("F5", CultureInfo.InvariantCulture));
                            sb.AppendLine($"{counter}\t{string.Join("\t", formattedScores)}");
                        }
                        else
                        {
                            // Arg-max with strict comparison, so the earlier label wins a tie.
                            int bestIndex = 0;
                            float maxProb = float.MinValue;
                            for (int j = 0; j < probabilities.Length; j++)
                                if (probabilities[j] > maxProb) { maxProb = probabilities[j]; bestIndex = j; }

                            sb.AppendLine($"{counter}\t{labels[bestIndex]}");
                        }
                    }
                    counter++;
                }
                result = sb.ToString();
            }
        }

        /// <summary>
        /// Tokenizes like the BERT class but builds its tokenizer with BertTokenizer.Create from
        /// vocab.txt, and gives the model only input_ids and attention_mask.
        /// </summary>
        static class DistilbertBaseUncasedEmotionModel
        {
            private const int MAX_TOKENS = 512; // the model's positions; a longer text is cut to them

            public static void LoadEmotionModel(string modelFolder, out InferenceSession onnxSession, out Tokenizer tokenizer)
            {
                string modelPath = Path.Combine(modelFolder, "model.onnx");
                string vocabPath = Path.Combine(modelFolder, "vocab.txt");

                if (!File.Exists(modelPath))
                {
                    throw new ArgumentException($"ONNX Model file not found at: {modelPath}");
                }

                if (!File.Exists(vocabPath))
                {
                    // A missing vocab.txt is reported with the folder path rather than the file
                    // path.
                    throw new ArgumentException($"vocab.txt missing in: {modelFolder}");
                }

                onnxSession = new InferenceSession(modelPath);
                tokenizer = BertTokenizer.Create(vocabPath);
            }

            private static readonly Dictionary<char, long> PunctuationToBertId = new Dictionary<char, long>
            {
                { '.', 1012L }, { ',', 1010L }, { '!', 999L }, { '?', 1029L }, { '-', 1011L },
                { '\'', 1005L }, { '"', 1000L }, { ':', 1024L }, { ';', 1025L }, { '(', 1006L }, { ')', 1007L }
            };

            private static List<long> TokenizeWithPunctuationParity(Tokenizer tokenizer, string text)
            {
                var resultIds = new List<long>();

                // Regex: Splits alphanumeric words and isolates punctuation boundaries
                var pattern = @"\w+|[^\w\s]";
                // The same regex split as in the BERT class: words and single non-space, non-word
                // characters.
                var matches = Regex.Matches(text, pattern);

                foreach (Match match in matches)
                {
                    string token = match.Value;

                    if (token.Length == 1 && PunctuationToBertId.TryGetValue(token[0], out long staticId))
                    {
                        resultIds.Add(staticId);
                    }
                    else
                    {
                        var encoded = tokenizer.EncodeToIds(token, considerPreTokenization: true, considerNormalization: true);
                        foreach (int id in encoded)
                        {
                            // Ids 101, 102 and 0 are removed here and added back only as the frame
                            // in AnalyseEmotion.
                            if (id != 101 && id != 102 && id != 0)
                            {
                                resultIds.Add(id);
                            }
                        }
                    }
                }
                return resultIds;
            }

            public static void AnalyseEmotion(string[] input, InferenceSession onnxSession, Tokenizer tokenizer, bool details, out string result)
            {
                var sb = new StringBuilder();
                string[] labels = { "sadness", "joy", "love", "anger", "fear", "surprise" };

                if (details) sb.AppendLine("ID\t" + string.Join("\t", labels));
                else sb.AppendLine("ID\temotion");

                int counter = 1;

                foreach (string txt in input)
                {
                    if (string.IsNullOrWhiteSpace(txt)) continue;

                    string cleanText = txt.Trim().ToLowerInvariant();

                    // Process through the parity matching engine
                    var bertIds = TokenizeWithPunctuationParity(tokenizer, cleanText);

                    // CLS = 101, SEP = 102
                    var finalIds = new List<long> { 101L };
                    // At most 510 content ids are kept, so 101, the content and 102 never exceed
                    // 512 positions.
                    finalIds.AddRange(bertIds.Take(MAX_TOKENS - 2));
                    finalIds.Add(102L);

                    int seqLen = finalIds.Count;
                    var iTensor = new DenseTensor<long>(new[] { 1, seqLen });
                    var aMask = new DenseTensor<long>(new[] { 1, seqLen });

                    for (int i = 0; i < seqLen; i++)
                    {
                        iTensor[0, i] = finalIds[i];
                        aMask[0, i] = 1L;
                    }

                    // No token_type_ids are built or passed. Only the two named inputs reach the
                    // session.
                    var onnxIns = new List<NamedOnnxValue>
                    {
                        NamedOnnxValue.CreateFromTensor("input_ids", iTensor),
                        NamedOnnxValue.CreateFromTensor("attention_mask", aMask)
                    };

                    using (var results = onnxSession.Run(onnxIns))
                    {
                        var logits = results.First().AsTensor<float>();
                        // Probabilities come from the first six logits, in the same order as
                        // labels.
                        var probabilities = Softmax(logits, labels.Length);

                        if (details)
                        {
                            var formattedScores = probabilities.Select(p => p.ToString("F5", CultureInfo.InvariantCulture));
                            sb.AppendLine($"{counter}\t{string.Join("\t", formattedScores)}");
                        }
                        else
                        {
                            int bestIndex = 0;
                            float maxProb = float.MinValue;
                            for (int j = 0; j < probabilities.Length; j++)
                                if (probabilities[j] > maxProb) { maxProb = probabilities[j]; bestIndex = j; }

                            sb.AppendLine($"{counter}\t{labels[bestIndex]}");
                        }
                    }
                    counter++;
                }
                result = sb.ToString();
            }
        }

        /// <summary>
        /// Uses a BpeTokenizer from vocab.json and merges.txt. Spaces are marked with Ġ before each
        /// piece is encoded.
        /// </summary>
        static class RobertaBaseEmotionModel
        {
            private const int MAX_TOKENS = 512; // the model's positions; a longer text is cut to them

            public static void LoadEmotionModel(string modelFolder, out InferenceSession onnxSession, out Tokenizer tokenizer)
            {
                string modelPath = Path.Combine(modelFolder, "model.onnx");
                string vocabPath = Path.Combine(modelFolder, "vocab.json");
                string mergesPath = Path.Combine(modelFolder, "merges.txt");

                if (!File.Exists(modelPath))
                {
                    throw new ArgumentException($"ONNX Model file not found at: {modelPath}");
                }
                // vocab.json and merges.txt are both required, and one message covers either being
                // missing.
                if (!File.Exists(vocabPath) || !File.Exists(mergesPath))
                {
                    throw new ArgumentException($"Vocab/Merges files missing in: {modelFolder}");
                }

                onnxSession = new InferenceSession(modelPath);

                tokenizer = BpeTokenizer.Create(vocabPath, mergesPath);
            }

            public static void AnalyseEmotion(string[] input, InferenceSession onnxSession, Tokenizer tokenizer, bool details, out string result)
            {
                var sb = new StringBuilder();
                string[] labels = { "sadness", "joy", "love", "anger", "fear", "surprise" };

                if (details) sb.AppendLine("ID\t" + string.Join("\t", labels));
                else sb.AppendLine("ID\temotion");

                int counter = 1;

                foreach (string txt in input)
                {
                    if (string.IsNullOrWhiteSpace(txt)) continue;

                    var matches = Regex.Matches(txt.Trim(), @"\s*[^\s\w]|\s*\w+");

                    var bpeIds = new List<long>();

                    for (int i = 0; i < matches.Count; i++)
                    {
                        string token = matches[i].Value;

                        if (i == 0)
                        {
                            token = token.TrimStart();
                        }

                        // Spaces become Ġ, the space symbol of byte-level BPE vocabularies, so "
                        // am" is encoded as "Ġam" and two spaces give "ĠĠam". Tabs and other
                        // whitespace are left as they are.
                        string tokenWithSpaceMarker = token.Replace(" ", "Ġ");
                        var encodedIds = tokenizer.EncodeToIds(tokenWithSpaceMarker, considerPreTokenization: true, considerNormalization: true);

                        foreach (var id in encodedIds)
                        {
                            // Ids 0, 1 and 2 are dropped from every piece; 0 and 2 are added once
                            // around the whole text below.
                            switch (id)
                            {
                                case 0:
                                case 2:
                                case 1:
                                    break;
                                default:
                                    bpeIds.Add(id);
                                    break;
                            }
                        }
                    }

                    // Start id 0, at most 510 content ids and end id 2 give at most 512 positions.
                    var finalIds = new List<long> { 0L };
                    finalIds.AddRange(bpeIds.Take(MAX_TOKENS - 2));
                    finalIds.Add(2L);

                    int seqLen = finalIds.Count;
                    var iTensor = new DenseTensor<long>(new[] { 1, seqLen });
                    // This model gets input_ids and attention_mask only, with every mask value 1.
                    var aMask = new DenseTensor<long>(new[] { 1, seqLen });

                    for (int i = 0; i < seqLen; i++)
                    {
                        iTensor[0, i] = finalIds[i];
                        aMask[0, i] = 1L;
                    }

                    var onnxIns = new List<NamedOnnxValue>
                    {
                        NamedOnnxValue.CreateFromTensor("input_ids", iTensor),
                        NamedOnnxValue.CreateFromTensor("attention_mask", aMask)
                    };

                    using (var results = onnxSession.Run(onnxIns))
                    {
                        var logits = results.First().AsTensor<float>();
                        // Scores follow the label array order, read from the first six logits of
                        // row 0.
                        var probabilities = Softmax(logits, labels.Length);

                        if (details)
                        {
                            var formattedScores = probabilities.Select(p => p.ToString("F5", CultureInfo.InvariantCulture));
                            sb.AppendLine($"{counter}\t{string.Join("\t", formattedScores)}");
                        }
                        else
                        {
                            int bestIndex = 0;
                            float maxProb = float.MinValue;
                            for (int j = 0; j < probabilities.Length; j++)
                                if (probabilities[j] > maxProb) { maxProb = probabilities[j]; bestIndex = j; }

                            sb.AppendLine($"{counter}\t{labels[bestIndex]}");
                        }
                    }
                    counter++;
                }
                result = sb.ToString();
            }
        }

        static class RobertuitoEmotionModel
        {
            /// <summary>
            /// U+2581 (▁) marks a word start in this vocabulary. Spaces are turned into it before
            /// tokenizing.
            /// </summary>
            private const char MetaChar = '\u2581';
            /// <summary>
            /// With a limit of 128, at most 126 tokens from the text are considered, leaving room
            /// for the start and end ids.
            /// </summary>
            private const int MAX_TOKENS = 128; // the model's positions; a longer text is cut to them

            /// <summary>
            /// Loads tokenizer.json vocab and merges string mappings
            /// </summary>
            /// <param name="modelFolder">Path to the model (*.onnx).</param>
            /// <param name="onnxSession">Session of the ONNX Runtime.</param>
            /// <param name="vocab">Tokenizer vocabulary.</param>
            /// <param name="mergeRanks">Merges rank.</param>
            public static void LoadEmotionModel(string modelFolder, out InferenceSession onnxSession, out Dictionary<string, int> vocab, out Dictionary<(string left, string right), int> mergeRanks)
            {
                // model.onnx and tokenizer.json are both required, and each missing file throws
                // its own message.
                string modelPath = Path.Combine(modelFolder, "model.onnx");
                string tokenizerJsonPath = Path.Combine(modelFolder, "tokenizer.json");

                if (!File.Exists(modelPath))
                {
                    throw new ArgumentException("ONNX Model file not found at: " + modelPath);
                }

                if (!File.Exists(tokenizerJsonPath))
                {
                    throw new ArgumentException("tokenizer.json not found in: " + modelFolder);
                }

                onnxSession = new InferenceSession(modelPath);

                // The file is parsed with JObject. A missing model, vocab or merges section each
                // throws a named error.
                var tokenizerJson = JObject.Parse(File.ReadAllText(tokenizerJsonPath));

                JObject modelNode = tokenizerJson.GetValue("model") as JObject;
                if (modelNode == null)
                {
                    throw new ArgumentException("Invalid tokenizer.json format: Missing 'model' object.");
                }

                JObject vocabNode = modelNode.GetValue("vocab") as JObject;
                if (vocabNode == null)
                {
                    throw new ArgumentException("Invalid tokenizer.json format: Missing 'model.vocab'.");
                }

                vocab = new Dictionary<string, int>();
                foreach (var property in vocabNode.Properties())
                {
                    // Ids are taken from the JSON values, not from the order of the entries. A
                    // repeated name keeps the last value.
                    vocab[property.Name] = property.Value.ToObject<int>();
                }
                // Ensure the 5-index contract alignment for RoBERTa model
                vocab["<s>"] = 0;
                // These five entries overwrite whatever the JSON gave them. <unk> is therefore
                // always present for TokenizeToIds, and 0 and 2 are the start and end ids
                // AnalyseEmotion uses.
                vocab["<pad>"] = 1;
                vocab["</s>"] = 2;
                vocab["<unk>"] = 3;
                vocab["<mask>"] = 4;

                JToken mergesNode = modelNode.GetValue("merges");
                if (mergesNode == null)
                {
                    throw new ArgumentException("Invalid tokenizer.json format: Missing 'model.merges'.");
                }

                // A rank is a merge's position among the usable entries, counted from 0. A lower
                // rank is merged earlier.
                mergeRanks = new Dictionary<(string left, string right), int>();
                int rank = 0;

                foreach (var child in mergesNode.Children())
                {
                    string left = null;
                    string right = null;

                    // Merges may be "left right" strings, split at the first space only, or arrays
                    // of at least two items. Entries of any other shape are skipped and use up no
                    // rank.
                    if (child.Type == JTokenType.String)
                    {
                        string mergeLine = ((JValue)child).ToString();
                        string[] pair = mergeLine.Split(new char[] { ' ' }, 2);
                        if (pair.Length == 2)
                        {
                            left = pair[0];
                            right = pair[1];
                        }
                    }
                    else if (child.Type == JTokenType.Array)
                    {
                        JArray arr = child as JArray;
                        if (arr != null && arr.Count >= 2)
                        {
                            left = ((JValue)arr[0]).ToString();
                            right = ((JValue)arr[1]).ToString();
                        }
                    }

                    if (left != null && right != null)
                    {
                        // If the same pair appears twice, its later rank replaces the earlier one.
                        mergeRanks[(left, right)] = rank;
                        rank++;
                    }
                }
            }
            /// <summary>
            /// Simulates a pre-tokenizer
            /// </summary>
            /// <param name="text">Text to be splited.</param>
            /// <returns>Splited text.</returns>
            private static List<string> SplitIntoMetaspaceWords(string text)
            {
                var words = new List<string>();
                // Empty text gives no words; text with no ▁ stays one word.
                if (string.IsNullOrEmpty(text)) return words;

                int start = 0;
                // Scanning from index 1 keeps a leading ▁ on the first word instead of producing
                // an empty word. Each later ▁ starts a new one, so "▁hola▁mundo" becomes "▁hola"
                // and "▁mundo".
                for (int i = 1; i < text.Length; i++)
                {
                    if (text[i] == MetaChar)
                    {
                        words.Add(text.Substring(start, i - start));
                        start = i;
                    }
                }
                words.Add(text.Substring(start));
                return words;
            }
            /// <summary>
            /// Splits a word into its text elements.
            /// </summary>
            /// <param name="word">Words to be splited.</param>
            /// <returns>List of text elements.</returns>
            private static List<string> SplitIntoSymbols(string word)
            {
                var symbols = new List<string>();
                // Splitting by text element keeps a letter with its combining marks, or a
                // surrogate pair such as an emoji, as one symbol. Such a symbol is never split
                // into separate chars.
                var element = StringInfo.GetTextElementEnumerator(word);
                while (element.MoveNext())
                {
                    symbols.Add((string)element.Current);
                }
                return symbols;
            }
            /// <summary>
            /// Implements the BPE algorithm with merges
            /// </summary>
            /// <param name="symbols">List of symbols.</param>
            /// <param name="mergeRanks">Merge rank.</param>
            /// <returns>Merged symbols.</returns>
            private static List<string> ApplyBpeMerges(List<string> symbols, Dictionary<(string left, string right), int> mergeRanks)
            {
                // Each round joins the adjacent pair with the lowest rank, until no adjacent pair
                // has a rank or one symbol is left. The list passed in is changed in place and
                // returned. With ranks (o,l)=10, (▁,h)=20 and (▁h,ol)=30, the symbols ▁ h o l a
                // become ▁ h ol a, then ▁h ol a, then ▁hol a.
                while (symbols.Count > 1)
                {
                    int bestRank = int.MaxValue;
                    int bestPairIndex = -1;

                    for (int i = 0; i < symbols.Count - 1; i++)
                    {
                        if (mergeRanks.TryGetValue((symbols[i], symbols[i + 1]), out int rank))
                        {
                            // The comparison is strict, so when the same pair occurs twice in a
                            // word, its leftmost occurrence is merged first.
                            if (rank < bestRank)
                            {
                                bestRank = rank;
                                bestPairIndex = i;
                            }
                        }
                    }

                    if (bestPairIndex == -1) break; // No more productive merges

                    // Splice the arrays together
                    symbols[bestPairIndex] += symbols[bestPairIndex + 1];
                    // Joining shortens the list by one each round, so the loop ends after at most
                    // one round fewer than the starting count.
                    symbols.RemoveAt(bestPairIndex + 1);
                }
                return symbols;
            }
            /// <summary>
            /// Tokenizes text into IDs.
            /// </summary>
            /// <param name="text">Text to be tokenized.</param>
            /// <param name="vocab">Vocabulary.</param>
            /// <param name="mergeRanks">Merge rank.</param>
            /// <returns>List of tokenized IDs.</returns>
            private static List<int> TokenizeToIds(string text, Dictionary<string, int> vocab, Dictionary<(string left, string right), int> mergeRanks)
            {
                var tokenIds = new List<int>();
                // LoadEmotionModel always sets <unk>, so this lookup cannot fail for a vocabulary
                // it built.
                int unkId = vocab["<unk>"];

                var words = SplitIntoMetaspaceWords(text);

                foreach (var word in words)
                {
                    var symbols = SplitIntoSymbols(word);
                    var mergedSymbols = ApplyBpeMerges(symbols, mergeRanks);

                    foreach (var symbol in mergedSymbols)
                    {
                        // A merged symbol missing from the vocabulary becomes one <unk> id; it is
                        // not broken back into smaller pieces.
                        if (vocab.TryGetValue(symbol, out int id))
                        {
                            tokenIds.Add(id);
                        }
                        else
                        {
                            tokenIds.Add(unkId);
                        }
                    }
                }
                return tokenIds;
            }
            /// <summary>
            /// Perfom emotion analysis
            /// </summary>
            /// <param name="input">Texts for the analysis.</param>
            /// <param name="onnxSession">ONNX Inference Session used by the models.</param>
            /// <param name="vocab">Vocabulary of the tokenizer.</param>
            /// <param name="mergeRanks">Merges ranks of the tokenizer.</param>
            /// <param name="details">If 'true', the details of the analysis are returned.</param>
            /// <param name="result">Result of the analysis.</param>
            public static void AnalyseEmotion(string[] input, InferenceSession onnxSession, Dictionary<string, int> vocab, Dictionary<(string left, string right), int> mergeRanks, bool details, out string result)
            {
                var sb = new StringBuilder();
                // This order must match the model's outputs. Analyse later reorders the detailed
                // columns to place others last.
                string[] labels = { "others", "joy", "sadness", "anger", "surprise", "disgust", "fear" };

                if (details)
                    sb.AppendLine("ID\t" + string.Join("\t", labels));
                else
                    sb.AppendLine("ID\temotion");

                int counter = 1;

                foreach (string txt in input)
                {
                    if (string.IsNullOrWhiteSpace(txt)) continue;

                    // After preprocessing, a space is put in front, and ConvertToBpeBytes turns
                    // every space into ▁. The first word is therefore marked like the rest: "hola
                    // mundo" becomes "▁hola▁mundo".
                    string cleanText = PreprocessTweetText(txt);
                    string normalizedText = " " + cleanText;
                    string bpeVisualPayload = ConvertToBpeBytes(normalizedText);

                    var encodedIds = TokenizeToIds(bpeVisualPayload, vocab, mergeRanks);

                    var finalIds = new List<long> { 0L };

                    // Truncation to 126 ids happens before ids 0 and 2 are filtered out, so
                    // finalIds holds at most 128 values including the start and end ids. Any 0 or
                    // 2 from the text is dropped, so those ids appear only as the frame.
                    foreach (var id in encodedIds.Take(MAX_TOKENS - 2))
                    {
                        switch (id)
                        {
                            case 0:
                            case 2:
                                break;
                            default:
                                finalIds.Add(id);
                                break;
                        }
                    }

                    // Id 2 closes the sequence, matching the </s> entry set by LoadEmotionModel.
                    finalIds.Add(2L);

                    int seqLen = finalIds.Count;

                    var iTensor = new DenseTensor<long>(new[] { 1, seqLen });
                    var aMask = new DenseTensor<long>(new[] { 1, seqLen });

                    for (int i = 0; i < seqLen; i++)
                    {
                        iTensor[0, i] = finalIds[i];
                        aMask[0, i] = 1L;
                    }

                    var onnxIns = new List<NamedOnnxValue>
                    {
                        NamedOnnxValue.CreateFromTensor("input_ids", iTensor),
                        NamedOnnxValue.CreateFromTensor("attention_mask", aMask)
                    };

                    using (var results = onnxSession.Run(onnxIns))
                    {
                        var logits = results.First().AsTensor<float>();

                        if (details)
                        {
                            // Detailed rows show softmax probabilities of the first seven logits
                            // in label order.
                            var probabilities = Softmax(logits, labels.Length);
                            var formattedScores = probabilities.Select(p => p.ToString("F5", CultureInfo.InvariantCulture));
                            sb.AppendLine($"{counter}\t{string.Join("\t", formattedScores)}");
                        }
                        else
                        {
                            // Short rows take the arg-max of the raw logits. Softmax keeps the
                            // order of values, so this names the same label the probabilities
                            // would.
                            int bestIndex = 0;
                            float maxProb = float.MinValue;
                            for (int j = 0; j < labels.Length; j++)
                            {
                                float currentProb = logits[0, j];
                                if (currentProb > maxProb)
                                {
                                    maxProb = currentProb;
                                    bestIndex = j;
                                }
                            }
                            sb.AppendLine($"{counter}\t{labels[bestIndex]}");
                        }
                    }
                    counter++;
                }
                result = sb.ToString();
            }
            /// <summary>
            /// Preprocesses text for the tokenizer.
            /// </summary>
            /// <param name="text">Text to be normalized.</param>
            /// <returns>Normalized text.</returns>
            private static string PreprocessTweetText(string text)
            {
                // Blank text returns empty, although AnalyseEmotion already skips blank entries
                // before calling this.
                if (string.IsNullOrWhiteSpace(text)) return string.Empty;

                // NFKC folds compatibility forms, such as full-width letters and ligatures, into
                // their plain forms before lower-casing.
                text = text.Normalize(System.Text.NormalizationForm.FormKC);
                text = text.ToLowerInvariant().Trim();
                // Any character repeated three or more times is cut to two, so "holaaaa!!!"
                // becomes "holaa!!". Runs of whitespace, including tabs and newlines, then become
                // one space.
                text = System.Text.RegularExpressions.Regex.Replace(text, @"(.)\1{2,}", "$1$1");
                text = System.Text.RegularExpressions.Regex.Replace(text, @"\s+", " ");

                return text.Trim();
            }
            /// <summary>
            /// Converts plain text with whitespaces into metaspace (▁) characters.
            /// </summary>
            /// <param name="text">Text to be converted.</param>
            /// <returns>Text converted.</returns>
            private static string ConvertToBpeBytes(string text)
            {
                // Every space becomes ▁. Other whitespace has already been folded to single spaces
                // by PreprocessTweetText.
                return text.Replace(' ', MetaChar);
            }
        }
    }
}
