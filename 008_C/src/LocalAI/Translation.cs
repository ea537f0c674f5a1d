/*
 * Translates text between English and Spanish with a Marian encoder-decoder model stored as ONNX
 * files. The outer LoadTranslationModel maps a language pair to a model folder and passes it to
 * the nested loader, which opens the encoder and decoder sessions and builds the tokenizer;
 * callers keep these three objects and hand them to every Translate call. Translate splits the
 * input into lines, and each line is tokenized, run once through the encoder, then decoded
 * greedily one token at a time under a no-repeat trigram rule and a repetition penalty, and
 * finally detokenized. The translated lines are rejoined with the platform newline.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;
using Microsoft.ML.Tokenizers;
using Newtonsoft.Json;

namespace LocalAI
{
    /// <summary>
    /// Entry point that ties language selection, model loading and line-by-line translation
    /// together.
    /// </summary>
    public class Translation
    {
        /// <summary>
        /// Only two pairs are accepted: "eng" to "spa" selects opus-mt-en-es and "spa" to "eng"
        /// selects opus-mt-es-en; any other pair throws before the file system is touched.
        /// </summary>
        public static void LoadTranslationModel(string source, string target, string resourcesPath, out InferenceSession encoderSession, out InferenceSession decoderSession, out MarianTokenizer tokenizer)
        {
            string baseFolderName = "opus-mt-";            
            string modelName = "";
            if (source == "eng" && target == "spa")
                modelName = "en-es";
            else if (source == "spa" && target == "eng")
                modelName = "es-en";
            else
                throw new ArgumentException("Please, select the right source and target languages (i.e. eng, spa).");

            // Plain concatenation, so resourcesPath must end with a backslash: "res\" gives
            // "res\others\plugins\onnx\opus-mt-en-es", while "res" would run the folder names
            // together.
            string modelPath = resourcesPath + @"others\plugins\onnx\" + baseFolderName + modelName;

            // Only the folder's existence is checked here; a missing encoder, decoder or
            // source.spm file fails later when the nested loader opens it.
            if (!Directory.Exists(modelPath))
                throw new ArgumentException("The method 'LoadTranslationModel' needs the plugin 'ONNX OPUS MT " + modelName + "', which is not installed in TexMiLAB." + Environment.NewLine + "Please, go to Plugins Admin and install the plugin.");

            HelsinkiTranslationModel.LoadTranslationModel(modelPath, out encoderSession, out decoderSession, out tokenizer);
        }

        /// <summary>
        /// The 1,500 limit counts every character of the whole text, line breaks included, not each
        /// line separately.
        /// </summary>
        public static void Translate(string text, InferenceSession encoderSession, InferenceSession decoderSession, MarianTokenizer tokenizer, out string result)
        {
            if (text.Length > 1500)
                throw new ArgumentException("The text is longer than 1,500 characters. You should split it.");

            // splitting the text by new lines and translating line-by-line
            // in order to preserve the text structure.
            List<string> translations = new List<string>();
            // RemoveEmptyEntries drops blank lines, so "a\n\nb" comes back as two lines joined by
            // a single newline; lines holding only spaces survive and translate to empty strings.
            string[] sentences = text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var sentence in sentences)
            {
                string translation = HelsinkiTranslationModel.Translate(sentence, encoderSession, decoderSession, tokenizer);                
                translations.Add(translation);
            }
            // Output has one line per surviving input line, in the same order.
            result = string.Join(Environment.NewLine, translations);
        }

        /// <summary>
        /// Holds the model-specific loading and greedy decoding used by the public methods above.
        /// </summary>
        private static class HelsinkiTranslationModel
        {
            // we have to load the ONNXformatted model and associated files.
            public static void LoadTranslationModel(string modelFolder, out InferenceSession encoderSession, out InferenceSession decoderSession, out MarianTokenizer tokenizer)
            {
                // The model folder must contain these four file names exactly.
                string encoderPath = Path.Combine(modelFolder, "encoder_model.onnx");
                string decoderPath = Path.Combine(modelFolder, "decoder_model.onnx");
                string vocabPath = Path.Combine(modelFolder, "vocab.json");
                string sourceSpmPath = Path.Combine(modelFolder, "source.spm");
                
                encoderSession = new InferenceSession(encoderPath);
                decoderSession = new InferenceSession(decoderPath);
                // The tokenizer reads only vocab.json and the source SentencePiece model; decoding
                // relies on the reverse map built from vocab.json.
                tokenizer = new MarianTokenizer(vocabPath, sourceSpmPath);
            }

            // the method translates a text using the Marian model. 
            // as output it gives the translation.
            public static string Translate(string sourceText, InferenceSession encoderSession, InferenceSession decoderSession, MarianTokenizer tokenizer, int maxSeqLength = 128)
            {
                // Whitespace-only input returns an empty string without running either model.
                if (string.IsNullOrWhiteSpace(sourceText)) return string.Empty;

                // Encode always ends the ids with the end-of-sequence token, so inputLen is at
                // least 1.
                List<long> inputIds = tokenizer.Encode(sourceText);
                int inputLen = inputIds.Count;

                // Exported decoders name their token input either "decoder_input_ids" or
                // "input_ids"; the first is used when present.
                string decoderInputName = "input_ids";
                if (decoderSession.InputMetadata.ContainsKey("decoder_input_ids"))
                    decoderInputName = "decoder_input_ids";

                // Each session declares its token input as int or long, and the tensors below are
                // built in the matching type; the tokenizer's long ids are cast down for int
                // models.
                bool isEncoderInt32 = encoderSession.InputMetadata["input_ids"].ElementType == typeof(int);
                bool isDecoderInt32 = decoderSession.InputMetadata[decoderInputName].ElementType == typeof(int);

                NamedOnnxValue inputIdsEnc;
                NamedOnnxValue attMaskEnc;

                if (isEncoderInt32)
                {
                    // Shape is [1, inputLen], a batch of one; the attention mask is all ones
                    // because nothing is padded.
                    var inputTensorInt = new DenseTensor<int>(new[] { 1, inputLen });
                    var attMaskTensorInt = new DenseTensor<int>(new[] { 1, inputLen });
                    for (int i = 0; i < inputLen; i++)
                    {
                        inputTensorInt[0, i] = (int)inputIds[i];
                        attMaskTensorInt[0, i] = 1;
                    }
                    inputIdsEnc = NamedOnnxValue.CreateFromTensor("input_ids", inputTensorInt);
                    attMaskEnc = NamedOnnxValue.CreateFromTensor("attention_mask", attMaskTensorInt);
                }
                else
                {
                    var inputTensorLong = new DenseTensor<long>(new[] { 1, inputLen });
                    var attMaskTensorLong = new DenseTensor<long>(new[] { 1, inputLen });
                    for (int i = 0; i < inputLen; i++)
                    {
                        inputTensorLong[0, i] = inputIds[i];
                        attMaskTensorLong[0, i] = 1;
                    }
                    inputIdsEnc = NamedOnnxValue.CreateFromTensor("input_ids", inputTensorLong);
                    attMaskEnc = NamedOnnxValue.CreateFromTensor("attention_mask", attMaskTensorLong);
                }

                var encoderInputs = new List<NamedOnnxValue> { inputIdsEnc, attMaskEnc };
                DenseTensor<float> encoderHiddenStates;

                // First throws if the encoder has no output named last_hidden_state.
                using (var encoderResults = encoderSession.Run(encoderInputs))
                {
                    // the hidden states are cloned so they outlive the encoder results
                    encoderHiddenStates = (DenseTensor<float>)encoderResults.First(r => r.Name == "last_hidden_state").AsTensor<float>().Clone();
                }

                // ---------- DECODER SESSION 
                var generatedIds = new List<int>();
                // Decoding starts from the decoder start token, 65000, which is also the pad id
                // and is stripped again by Decode.
                var currentDecLongIds = new List<long> { tokenizer.DecoderStartTokenId };
                float repPen = 1.15f;
                
                // Counts how often each token id has been generated so far, feeding the repetition
                // penalty.
                Dictionary<int, int> wordCounts = new Dictionary<int, int>();

                NamedOnnxValue encAttMask;
                // The decoder gets its own copy of the all-ones encoder mask in its declared
                // element type, with the same length as the encoder input.
                if (isDecoderInt32)
                {
                    var maskIntTensor = new DenseTensor<int>(new[] { 1, inputLen });
                    for (int i = 0; i < inputLen; i++) maskIntTensor[0, i] = 1;
                    encAttMask = NamedOnnxValue.CreateFromTensor("encoder_attention_mask", maskIntTensor);
                }
                else
                {
                    var maskLongTensor = new DenseTensor<long>(new[] { 1, inputLen });
                    for (int i = 0; i < inputLen; i++) maskLongTensor[0, i] = 1;
                    encAttMask = NamedOnnxValue.CreateFromTensor("encoder_attention_mask", maskLongTensor);
                }

                var encHidden = NamedOnnxValue.CreateFromTensor("encoder_hidden_states", encoderHiddenStates);

                // Slot 0 is a placeholder replaced with the growing token sequence on every step;
                // the mask and hidden states are reused unchanged.
                var decoderInputs = new List<NamedOnnxValue>(3) { null, encAttMask, encHidden };

                // No past key/value cache is used, so the whole prefix is fed each step and the
                // decoder recomputes every position; at most maxSeqLength tokens are produced.
                for (int step = 0; step < maxSeqLength; step++)
                {
                    int decoderInputLen = currentDecLongIds.Count;
                    
                    if (isDecoderInt32)
                    {
                        var decInputIdTensor = new DenseTensor<int>(new[] { 1, decoderInputLen });
                        for (int i = 0; i < decoderInputLen; i++) decInputIdTensor[0, i] = (int)currentDecLongIds[i];
                        decoderInputs[0] = NamedOnnxValue.CreateFromTensor(decoderInputName, decInputIdTensor);
                    }
                    else
                    {
                        var decInputIdTensor = new DenseTensor<long>(new[] { 1, decoderInputLen });
                        for (int i = 0; i < decoderInputLen; i++) decInputIdTensor[0, i] = currentDecLongIds[i];
                        decoderInputs[0] = NamedOnnxValue.CreateFromTensor(decoderInputName, decInputIdTensor);
                    }

                    using (var decoderResults = decoderSession.Run(decoderInputs))
                    {
                        var logitsTensor = (DenseTensor<float>)decoderResults.First(r => r.Name == "logits").AsTensor<float>();
                        int vocabSize = logitsTensor.Dimensions[2];

                        // Logits are laid out as [1, decoderInputLen, vocabSize] in one flat
                        // buffer, so the last position starts at (len - 1) * vocabSize; with 3
                        // tokens and 65001 entries the slice begins at 130002.
                        int lastTokenOffset = (decoderInputLen - 1) * vocabSize;
                        ReadOnlySpan<float> nextTokenLogits = logitsTensor.Buffer.Span.Slice(lastTokenOffset, vocabSize);

                        // ------- No-repeat N-gram rule 
                        HashSet<int> bannedTokens = null;
                        // No-repeat trigram rule: any token that earlier followed the same last
                        // two tokens is banned. With generated [5, 7, 9, 5, 7], the pair 5, 7
                        // occurred at index 0 followed by 9, so 9 is banned.
                        if (generatedIds.Count >= 2)
                        {
                            bannedTokens = new HashSet<int>();
                            int w1 = generatedIds[generatedIds.Count - 1];
                            int w2 = generatedIds[generatedIds.Count - 2];
                            
                            for (int i = 0; i < generatedIds.Count - 2; i++)
                            {
                                if (generatedIds[i] == w2 && generatedIds[i + 1] == w1)
                                    bannedTokens.Add(generatedIds[i + 2]);
                            }
                        }

                        // Id 0 is the end-of-sequence token, so if every candidate is skipped the
                        // loop below ends decoding.
                        int bestTokenId = 0;
                        float maxProb = float.MinValue;

                        for (int v = 0; v < vocabSize; v++)
                        {
                            if (bannedTokens != null && bannedTokens.Contains(v)) continue;
                            // End-of-sequence is blocked on the first step so that at least one
                            // token is generated.
                            if (step == 0 && v == tokenizer.EosTokenId) continue;

                            float score = nextTokenLogits[v];

                            
                            // The penalty grows with the count and always lowers the score: a
                            // token seen twice gets 2.3, turning a logit of 4.6 into 2.0 and -1
                            // into -2.3.
                            if (wordCounts.TryGetValue(v, out int count) && count > 0)
                            {
                                float penalty = repPen * count;
                                if (score < 0) score *= penalty;
                                else score /= penalty;
                            }

                            if (score > maxProb)
                            {
                                maxProb = score;
                                bestTokenId = v;
                            }
                        }

                        // End-of-sequence stops decoding and is not added to the output.
                        if (bestTokenId == tokenizer.EosTokenId) break;

                        generatedIds.Add(bestTokenId);

                        // Updated word counts with new token
                        currentDecLongIds.Add(bestTokenId);
                        // The chosen token is recorded for both the next decoder input and the
                        // penalty counts.
                        if (wordCounts.TryGetValue(bestTokenId, out int currentCount))
                            wordCounts[bestTokenId] = currentCount + 1;
                        else
                            wordCounts[bestTokenId] = 1;
                    }
                }

                // Returning to the main method
                return tokenizer.Decode(generatedIds);
            }
        }

        /// <summary>
        /// Segments text with SentencePiece and maps pieces to model ids through vocab.json; ids
        /// are mapped back to pieces the same way when decoding.
        /// </summary>
        public class MarianTokenizer
        {
            private readonly SentencePieceTokenizer _spmTokenizer;
            private readonly Dictionary<string, int> _tokenToId;
            private readonly Dictionary<int, string> _idToToken;

            /// <summary>
            /// Special ids are fixed values rather than read from the vocabulary file.
            /// </summary>
            public int EosTokenId { get { return 0; } }
            public int DecoderStartTokenId { get { return 65000; } }
            public int PadTokenId { get { return 65000; } }
            public int UnkTokenId { get { return 62517; } }

            public MarianTokenizer(string vocabJsonPath, string sourceSpmPath)
            {
                using (var fileStream = File.OpenRead(sourceSpmPath))
                {
                    _spmTokenizer = SentencePieceTokenizer.Create(fileStream, true, false, null);
                }

                _tokenToId = new Dictionary<string, int>();
                _idToToken = new Dictionary<int, string>();

                // Without vocab.json both maps stay empty, so every piece encodes as UnkTokenId
                // and Decode returns an empty string.
                if (File.Exists(vocabJsonPath))
                {
                    string jsonStr = File.ReadAllText(vocabJsonPath);
                    var dict = JsonConvert.DeserializeObject<Dictionary<string, int>>(jsonStr);
                    if (dict != null)
                    {
                        foreach (var kvp in dict)
                        {
                            // If two tokens share an id, the one read last wins in the reverse
                            // map.
                            _tokenToId[kvp.Key] = kvp.Value;
                            _idToToken[kvp.Value] = kvp.Key;
                        }
                    }
                }
            }

            public List<long> Encode(string text)
            {
                // Mapping goes through each piece's text, so the model ids come from vocab.json
                // rather than from the SentencePiece model; unknown pieces become UnkTokenId.
                var tokens = ((Tokenizer)_spmTokenizer).EncodeToTokens(text, out _, true, true);
                var ids = new List<long>();
                foreach (var token in tokens)
                {
                    string val = token.Value;
                    if (_tokenToId.TryGetValue(val, out int vocabId))
                        ids.Add(vocabId);
                    else
                        ids.Add(UnkTokenId);
                }

                // Appends end-of-sequence only if it is not already last; empty input yields just
                // [0].
                if (ids.Count == 0 || ids[ids.Count - 1] != EosTokenId)
                    ids.Add(EosTokenId);

                return ids;
            }

            public string Decode(List<int> ids)
            {
                // Filter out special technical tokens before processing
                var filteredIds = ids.Where(id => id != EosTokenId && id != PadTokenId && id != UnkTokenId).ToList();

                if (filteredIds.Count == 0) return string.Empty;

                var pieces = new List<string>();
                foreach (var id in filteredIds)
                {
                    // Ids absent from the reverse map are skipped without error.
                    if (_idToToken.TryGetValue(id, out string token))
                    {
                        // It preserves the separator ▁ so Trim() doesn't glue the words together
                        pieces.Add(token);
                    }
                }

                // The ▁ word marker becomes a space and the edges are trimmed: pieces "▁Hola" and
                // "▁mundo" give " Hola mundo", then "Hola mundo".
                string text = string.Join("", pieces).Replace("▁", " ").Trim();
                
                // CLEANING OF MARKS
                // We clean all these symbols from the beginning of the sentence.
                return text.TrimStart('♪', '♫', '•', '—', '-', '*', '#').Trim();
            }
        }
    }
}
